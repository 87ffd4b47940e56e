/*
 * Exercises the bottle controller through the host's simulated frames. Each test starts a fresh
 * game with Play.Bottle, drives input with Host.Press and Host.Release or Play.Tap, and fakes
 * collisions with Play.Contact. It then reads back the rigidbody velocity and the z rotation. A
 * press only takes effect inside a frame, so every press is followed by Play.Frames before its
 * result is asserted. A release before the next press makes that press count as a new tap.
 */
using System.Linq;
using UnityEngine;
using UnityHost;
using Xunit;

/// <summary>
/// The bottle's kicks, landings, slow motion, distance and crash, and the rules they rest on.
/// </summary>
public class BottleTests
{
    private static Vector3 Velocity(BottleControl bottle)
    {
        return bottle.GetComponent<Rigidbody>().velocity;
    }

    /// <summary>
    /// The bottle's turn, 0 when upright, growing as it flips forward.
    /// </summary>
    private static float Turn(BottleControl bottle)
    {
        // eulerAngles.z lies in 0..360, and a forward flip lowers z, so 360 - z grows as the
        // bottle flips. The modulo folds an upright 360 back to 0: z = 350 gives a turn of 10, and
        // z = 0 gives 0.
        return (360 - bottle.transform.rotation.eulerAngles.z) % 360;
    }

    [Fact]
    public void TapKicksFromTheGroundAndOnceInTheAirWithAnExtraTurn()
    {
        var bottle = Play.Bottle();
        var audio = Object.FindObjectOfType<AudioSource>();
        // A second kick vector distinct from the first lets the assertion below tell the air kick
        // from the ground kick.
        bottle.secondKickVector = new Vector3(1, 5, 0);
        Host.Press(KeyCode.Mouse0);
        Play.Frames(1);
        // One frame is enough for the press to be read, the kick velocity set and the jump clip
        // started on the scene's AudioSource.
        Assert.Equal(bottle.firstKickVector * bottle.firstKickPower, Velocity(bottle));
        Assert.Equal("Jump", audio.clip.name);
        Assert.True(audio.isPlaying);
        Host.Release(KeyCode.Mouse0);
        Play.Frames(5);

        // Clearing the clip shows that the air kick assigns the jump clip again rather than
        // leaving the earlier one in place.
        audio.clip = null;
        float turned = 0, last = Turn(bottle);
        Host.Press(KeyCode.Mouse0);
        Play.Frames(1);
        Assert.Equal(bottle.secondKickVector * bottle.secondKickPower, Velocity(bottle));
        Assert.Equal("Jump", audio.clip.name);
        Host.Release(KeyCode.Mouse0);
        // Per-frame differences are wrapped into 0..360 so that passing upright is not read as a
        // backward step: last 350 and now 10 give (10 - 350 + 360) % 360 = 20. More than 360 over
        // 20 frames shows that the air kick adds an extra turn.
        for (int i = 0; i < 20; i++)
        {
            turned += (Turn(bottle) - last + 360) % 360;
            last = Turn(bottle);
            Play.Frames(1);
        }
        Assert.True(turned > 360);

        // Taps after both kicks, with Mouse0 and then Space, must still leave the upward speed
        // lower than before them.
        var before = Velocity(bottle);
        Play.Tap();
        Play.Tap(KeyCode.Space);
        Assert.True(Velocity(bottle).y < before.y);
        Play.Frames(3);
        // After a landing contact, Space kicks from the ground exactly as Mouse0 did.
        Play.Contact(bottle, Vector3.up);
        Host.Press(KeyCode.Space);
        Play.Frames(1);
        Assert.Equal(bottle.firstKickVector * bottle.firstKickPower, Velocity(bottle));
    }

    /// <summary>
    /// A contact right after the tap does not land the bottle. Sideways and downward normals, and
    /// an up-facing surface tagged "emtry", are ignored as well.
    /// </summary>
    [Fact]
    public void OnlyAFirstContactWithASurfaceFacingUpLandsTheBottle()
    {
        var bottle = Play.Bottle();
        Play.Tap();
        Play.Contact(bottle, Vector3.up);
        Assert.True(bottle.IsInAir);
        Play.Frames(2);
        Play.Contact(bottle, Vector3.right);
        Play.Contact(bottle, new Vector3(0, -1, 0));
        Play.Contact(bottle, Vector3.up, new GameObject("Crate") { tag = "emtry" });
        Assert.True(bottle.IsInAir);

        // Only one of these two contacts is counted, since TotalLanded is 1, and landing zeroes
        // the horizontal velocity.
        Play.Contact(bottle, new Vector3(-0.5f, 1, 0));
        Play.Contact(bottle, Vector3.up);
        Assert.False(bottle.IsInAir);
        Assert.Equal(1, bottle.TotalLanded);
        Assert.Equal(0, Velocity(bottle).x);
    }

    [Fact]
    public void LandingRearmsTheAirKick()
    {
        var bottle = Play.Bottle();
        Play.Tap();
        Play.Tap();
        // count is 1 after the air kick and drops back to 0 on landing, which allows the air kick
        // again.
        Assert.Equal(1, bottle.count);
        Play.Frames(3);
        Play.Contact(bottle, Vector3.up);
        Assert.Equal(0, bottle.count);
        Play.Tap();
        Play.Frames(3);
        bottle.secondKickVector = new Vector3(1, 5, 0);
        Host.Press(KeyCode.Mouse0);
        Play.Frames(1);
        Assert.Equal(bottle.secondKickVector, Velocity(bottle));
    }

    [Fact]
    public void UpwardSpeedInTheAirNeverPassesTheKicks()
    {
        var bottle = Play.Bottle();
        Play.Tap();
        // An upward speed of 50 forced mid-air is reduced below the first kick's y within one
        // frame.
        bottle.GetComponent<Rigidbody>().velocity = new Vector3(0, 50, 0);
        Play.Frames(1);
        Assert.True(Velocity(bottle).y < bottle.firstKickVector.y);
    }

    [Fact]
    public void FlipEndsUprightAtTheFlipTime()
    {
        var bottle = Play.Bottle();
        Play.Tap();
        Assert.True(Turn(bottle) > 0);
        // Thirty-five frames after the tap the flip is complete and upright, and it is still
        // upright five frames later.
        Play.Frames(35);
        Assert.Equal(0, Turn(bottle), 2);
        Play.Frames(5);
        Assert.Equal(0, Turn(bottle), 2);
    }

    [Fact]
    public void HoldingLeftShiftSlowsTime()
    {
        Play.Bottle();
        Host.Press(KeyCode.LeftShift);
        Play.Frames(2);
        // The time scale is 0.01 while LeftShift is held and returns to 1 the frame after release.
        Assert.Equal(0.01f, Time.timeScale);
        Host.Release(KeyCode.LeftShift);
        Play.Frames(1);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TravelledDistanceIsTheFurthestXSinceTheSpawn()
    {
        var bottle = Play.Bottle();
        bottle.SpawnAtPosition(new Vector3(3, 0, 0));
        // SpawnAtPosition lifts the bottle 0.6 above the given point.
        Assert.Equal(new Vector3(3, 0.6f, 0), bottle.transform.position);
        bottle.transform.position = new Vector3(8, 0, 0);
        Play.Frames(1);
        bottle.transform.position = new Vector3(5, 0, 0);
        Play.Frames(1);
        // currentStatus is private, so it is read by reflection; renaming that field breaks this
        // test.
        var status = (BottleControl.BottleStatus)typeof(BottleControl).GetField("currentStatus", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(bottle);
        // The distance is the furthest x reached minus the spawn x, so moving to 8 and back to 5
        // gives 8 - 3 = 5.
        Assert.Equal(5, status.travelledDistance);
    }

    [Fact]
    public void DiedEnterRaisesTheCrashAndSpinsTheBottle()
    {
        var bottle = Play.Bottle();
        bool crashed = false;
        bottle.OnBottleCrashed += () => crashed = true;
        var rotation = bottle.transform.rotation.eulerAngles;
        // Died_Enter is called by name, raises OnBottleCrashed at once, and changes the rotation
        // by the next frame.
        bottle.SendMessage("Died_Enter");
        Assert.True(crashed);
        Play.Frames(1);
        Assert.NotEqual(rotation, bottle.transform.rotation.eulerAngles);
    }

    [Fact]
    public void UpdateModelClearsTheModelRoot()
    {
        var bottle = Play.Bottle();
        var model = bottle.transform.Cast<Transform>().First(t => t.name == "Model");
        Assert.NotEmpty(model.Cast<Transform>());
        // UpdateModel removes every child of the bottle's "Model" transform.
        bottle.UpdateModel();
        Assert.Empty(model.Cast<Transform>());
    }
}
