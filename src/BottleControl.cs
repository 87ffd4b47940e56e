/*
 * Moves a bottle through hops. Update turns a click or Space into Kick, which sets the launch
 * velocity from the jump count and plans a rotation from the current angle to the next upright
 * one. While the bottle is airborne, FixedUpdate applies the custom gravity and caps upward speed,
 * and LateUpdate drives the rotation along that plan. OnCollisionEnter accepts upward-facing
 * contacts as landings and resets the jump state. Kick, the collision handler and the spawn
 * methods share jumps, isInAir, count and the jump timer fields, and Awake stores the latest
 * awakened bottle as the static Instance.
 */
using System;
using DG.Tweening;
using Scene;
using UnityEngine;

public class BottleControl : MonoBehaviour
{
    public delegate void BottleCrashedDelegate();

    public enum State
    {
        Grounded,
        InAir,
        Died,
        Undefined
    }

    public struct BottleStatus
    {
        public float travelledDistance;

        public bool isLanded;
    }

    [SerializeField]
    public float firstKickPower = 1f;

    [SerializeField]
    public Vector3 firstKickVector = new Vector3(2.615f, 11.138f, 0f);

    [SerializeField]
    public float secondKickPower = 1f;

    [SerializeField]
    public Vector3 secondKickVector = new Vector3(2.615f, 11.138f, 0f);

    [SerializeField]
    private float torqPower = -720f;

    [SerializeField]
    public int flips = 2;

    [SerializeField]
    public float overshootTimeKoeff = 1.6f;

    [SerializeField]
    public float gravity = 25.082f;

    [SerializeField]
    public float speedKoeff = 1f;

    private BottleStatus currentStatus;

    [SerializeField]
    private Rigidbody body;

    [SerializeField]
    private Transform modelRoot;

    [SerializeField]
    private BoxCollider box;

    [SerializeField]
    private bool isInAir;

    private bool stabilizeArmed;

    private int jumps;

    private float tmpAngle;

    [SerializeField]
    private BottlesSettings bottlesSettings;

    private float jumpTimer;

    private float jumpHalfTime;

    private float startAngle;

    private float finishAngle;

    private float startX;

    private int lastKickFrame;

    private int lastCollideFrame;

    /// <summary>
    /// 0 means the single mid-air kick is still available; it is set to 1 when that kick is used
    /// and back to 0 on landing.
    /// </summary>
    public int count;


    public int TotalLanded {get;private set;}

    public bool IsInAir
    {
        get
        {
            return this.isInAir;
        }
    }

    public event BottleCrashedDelegate OnBottleCrashed;

    public void SetSpeedKoeff(float v)
    {
        this.speedKoeff = v;
    }

    public void SetOvershootKoeff(float v)
    {
        this.overshootTimeKoeff = v;
    }

    public static BottleControl Instance { get; private set; }

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
    }

    public void ResetJumps()
    {
        this.jumps = 0;
    }

    private void UpdateStatus()
    {
        // travelledDistance only grows: it keeps the furthest x reached past startX, so moving
        // back never lowers it.
        if (transform.position.x - startX > currentStatus.travelledDistance)
        {
            currentStatus.travelledDistance = transform.position.x - this.startX;
        }

        currentStatus.isLanded = !isInAir;
    }

    void Update()
    {
        UpdateStatus();

        // Holding LeftShift runs the game at 1% speed; releasing it restores normal speed.
        if (Input.GetKey(KeyCode.LeftShift))
        {
            Time.timeScale = 0.01f;
        }

        if (Input.GetKeyUp(KeyCode.LeftShift))
        {
            Time.timeScale = 1;
        }


        // In the air a click kicks once per flight, while count is 0; on the ground Space or a
        // click kicks; in the air with count 1, input is ignored.
        if (Input.GetMouseButtonDown(0) && IsInAir && count == 0)
        {
            Kick();
            count = 1;
        }
        else if (!IsInAir)
        {
            if (Input.GetKeyDown(KeyCode.Space) || Input.GetMouseButtonDown(0))
            {
                Kick();
            }
        }
    }

    void Died_Enter()
    {
        Debug.Log("Bottle died");
        // Listeners are notified before the body is stopped and given a random spin of up to 150
        // either way on each axis.
        if (this.OnBottleCrashed != null) this.OnBottleCrashed();
        body.velocity = Vector3.zero;
        var fr = 150f;
        body.angularVelocity = new Vector3(UnityEngine.Random.Range(-fr, fr), UnityEngine.Random.Range(-fr, fr),
            UnityEngine.Random.Range(-fr, fr));
    }

    float NormalizeAndClampAngle(float a)
    {
        // C# % keeps the sign, so negatives are lifted into [0, 360): -30 gives 330, and 725 gives
        // 5.
        a %= 360;
        while (a < 0)
        {
            a += 360;
        }

        return a;
    }

    float ClipAngle(float a)
    {
        // Unlike NormalizeAndClampAngle this keeps the sign: -400 gives -40.
        a %= 360;
        return a;
    }

    Vector3 GetVelocity(int jumpNumber)
    {
        // Only jump number 1 uses the first kick; 0, 2 and higher all use the second.
        if (jumpNumber == 1)
        {
            return firstKickVector * firstKickPower;
        }

        return secondKickVector * secondKickPower;
    }

    void FixedUpdate()
    {
        if (this.isInAir)
        {
            this.body.AddForce(0f, -this.gravity, 0f, ForceMode.Acceleration);
            var v = this.body.velocity;
            var vNorm = this.GetVelocity(jumps);
            // Vertical speed never exceeds the launch speed of the current jump; after the first
            // kick jumps is 1, so the cap is the first kick's y.
            if (v.y > vNorm.y)
            {
                Debug.LogWarning($"Catched vy as {v.y}");
                v.y = vNorm.y;
            }

            this.body.velocity = v;
        }
        else
        {
            // On the ground a fixed -9.8 acceleration is added instead of the custom gravity.
            this.body.AddForce(0, -9.8f, 0, ForceMode.Acceleration);
        }
    }

    void LateUpdate()
    {
        this.SmartPathUpdate();
    }

    float easeInOutQuint(float t)
    {
        if (t < 0.5)
        {
            return 16 * t * t * t * t * t;
        }

        // --t makes this branch use t - 1, giving 1 + 16(t-1)^5; both branches give 0.5 at t =
        // 0.5.
        return 1 + (16 * --t * t * t * t * t);
    }

    float easeInOutQuart(float t)
    {
        if (t < 0.5)
        {
            return 8 * t * t * t * t;
        }

        return 1 - (8 * --t * t * t * t);
    }

    float easeOutQuart(float t)
    {
        return 1 - (--t * t * t * t);
    }

    float easeOutCubic(float t)
    {
        return (--t) * t * t + 1;
    }

    float NormBodyAngle()
    {
        // The z Euler angle is negated so a clockwise flip (negative z) reads as positive degrees;
        // SmartPathUpdate negates it back in MoveRotation.
        return NormalizeAndClampAngle(-body.rotation.eulerAngles.z);
    }

    private void SmartPathUpdate()
    {
        if (!this.isInAir) return;
        // Values below 1 are raised to 1, so the exponent 1/speedKoeff is at most 1 and the turn
        // is front-loaded: with 2, a quarter of the time gives half the turn.
        if (this.speedKoeff <= 1.0) speedKoeff = 1f;
        // finishAngle is the span added to startAngle; the timer is read before this frame's
        // advance, so the first frame after Kick holds startAngle.
        var a = startAngle + Mathf.Lerp(0, finishAngle, Mathf.Pow(this.jumpTimer / this.jumpHalfTime, 1 / speedKoeff));
        this.jumpTimer += Time.deltaTime;
        // Clamping stops the turn exactly at startAngle + finishAngle, which Kick makes a multiple
        // of 360, so the bottle is held upright for the rest of the flight.
        if (this.jumpTimer > this.jumpHalfTime)
        {
            this.jumpTimer = this.jumpHalfTime;
        }

        this.body.MoveRotation(Quaternion.Euler(0, 0, -a));
    }

    private void DefaultPathUpdate()
    {
        if (!this.isInAir) return;
        // Acts only while falling with negative z spin; the first such call records the angle, and
        // spin is stopped once the angle drops below it.
        if (this.body.velocity.y >= 0) return;
        if (this.body.angularVelocity.z >= 0) return;
        var a = this.NormBodyAngle();
        if (!stabilizeArmed)
        {
            tmpAngle = a;
            stabilizeArmed = true;
        }

        if (!stabilizeArmed) return;
        if (a >= tmpAngle) return;
        this.body.angularVelocity = Vector3.zero;
    }

    public void Kick()
    {
        Scene_Audio.Instance.playAudio("Jump", false);

        body.ResetInertiaTensor();
        // jumps + 1 picks the first kick from the ground (jumps 0) and the second kick in mid-air
        // (jumps 1).
        var v = GetVelocity(jumps + 1);
        this.body.velocity = v;
        // torqPower in degrees per second becomes the radian cap: 720 gives about 12.57 rad/s.
        this.body.maxAngularVelocity = Mathf.Abs(torqPower) * Mathf.Deg2Rad;
        // Time to the apex scaled by the overshoot factor: 11.138 / 25.082 is about 0.444 s, times
        // 1.6 is about 0.71 s with the defaults.
        this.jumpHalfTime = Mathf.Abs(v.y / this.gravity) * overshootTimeKoeff;
        this.jumpTimer = 0;
        this.startAngle = this.NormBodyAngle();
        // The span ends the turn at 360: from 30 degrees it is 330. Starts above 270 or mid-air
        // kicks get an extra 360, so from 300 the span 60 becomes 420 and the turn ends at 720.
        this.finishAngle = 360 - this.NormBodyAngle();
        if (this.finishAngle < 90 || this.isInAir) this.finishAngle += 360;
        jumps++;
        isInAir = true;
        stabilizeArmed = false;
        currentStatus.isLanded = false;
        // Recorded so OnCollisionEnter ignores contacts within two frames of leaving the ground.
        lastKickFrame = Time.frameCount;
    }

    void OnCollisionEnter(Collision c)
    {
        if (c.gameObject.tag.Equals("emtry"))
        {
            return;
        }

        
        if (Mathf.Abs(lastKickFrame - Time.frameCount) <= 2)
        {
            return;
        }

        var n = c.contacts[0].normal;
        var l = Mathf.Atan2(n.y, n.x) * Mathf.Rad2Deg;
        // Only normals between 15 and 165 degrees count as landings, meaning upward and not
        // near-horizontal: (0,1) gives 90 and counts, while (1,0.1) gives about 6 and is ignored.
        if (l <= 15 || l >= 165) return;
        // One landing per frame, even when several colliders touch.
        if (lastCollideFrame == Time.frameCount) return;
        var vnorm = body.velocity;
        // Horizontal speed is removed and vertical speed kept; spin and jump counters reset so the
        // next Kick uses the ground values.
        vnorm.x = 0f;
        body.ResetInertiaTensor();
        body.inertiaTensorRotation = Quaternion.identity;
        body.velocity = vnorm;
        body.angularVelocity = Vector3.zero;
        jumps = 0;
        isInAir = false;
        currentStatus.isLanded = true;
        TotalLanded++;
        lastCollideFrame = Time.frameCount;
        count = 0;
    }

    public void SpawnAtPosition(Vector3 worldPos)
    {
        // Only a spawn moves startX, so after a revive travelledDistance is recomputed as the
        // revive x minus the spawn x.
        startX = worldPos.x;
        ReviveAtPosition(worldPos);
    }

    public void ReviveAtPosition(Vector3 worldPos)
    {
        // Detached first so the world position set below is not offset by a parent.
        transform.parent = null;
        // Raised by half the collider's local y size above the given point.
        var yOffset = Vector3.up * box.size.y * 0.5f;
        worldPos += yOffset;

        body.velocity = Vector3.zero;
        body.angularVelocity = Vector3.zero;
        body.ResetInertiaTensor();
        body.position = worldPos;
        body.rotation = Quaternion.identity;
        transform.position = worldPos;
        jumps = 0;
        TotalLanded = 0;
        isInAir = false;
        currentStatus.travelledDistance = 0f;
        UpdateStatus();
    }

    public void UpdateModel()
    {
        // Destroy is deferred to the end of the frame, so the children stay in place while the
        // loop runs.
        foreach (Transform child in modelRoot)
        {
            Destroy(child.gameObject);
        }
    }
}
