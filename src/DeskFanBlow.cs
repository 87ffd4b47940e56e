/*
 * Pushes the Player bottle rightward after it enters the fan's trigger. OnTriggerEnter stores the
 * bottle's transform and Rigidbody. FixedUpdate then adds an acceleration that shrinks linearly
 * with the bottle's x distance to the right of the fan, and drops the bottle once it is past
 * maxDistance. Wind particles play while the fan is enabled.
 */
using UnityEngine;

public class DeskFanBlow : MonoBehaviour
{
    [SerializeField]
    private float maxDistance = 2;

    [SerializeField]
    private float blowPower = 10;

    private Transform trackingBottle;

    private Rigidbody bodyBottle;

    [SerializeField]
    private ParticleSystem windBlowParticles;

    void Start()
    {
    }

    void OnEnable()
    {
        windBlowParticles.Play();
    }

    private void OnDisable()
    {
        // Skips stopping when the particle reference is missing.
        if (null == windBlowParticles) return;
        windBlowParticles.Stop();
    }

    void FixedUpdate()
    {
        if (trackingBottle == null) return;
        // With maxDistance 2 and the bottle 0.5 right of the fan the factor is 0.75, giving 7.5
        // acceleration at the default power; left of the fan it exceeds 1.
        var lMaxPower = 1 - (trackingBottle.position.x - transform.position.x) / maxDistance;
        if (lMaxPower < 0)
        {
            Debug.Log($"Lost tracking bottle for power {lMaxPower}");
            trackingBottle = null;
            return;
        }

        bodyBottle.AddForce(Vector3.right * blowPower * lMaxPower, ForceMode.Acceleration);
    }

    void OnTriggerEnter(Collider other)
    {
        Debug.Log("Enter tro trigger: " + other.name);
        if (!other.gameObject.CompareTag("Player"))
        {
            return;
        }
        Debug.Log("Fan catched player bottle...");

        trackingBottle = other.transform;
        bodyBottle = trackingBottle.GetComponent<Rigidbody>();
    }
}
