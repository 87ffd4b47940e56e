/*
 * Places one obstacle behaviour at a time beside the running game's bottle and checks its effect
 * frame by frame. Make keeps each object inactive while Host.SetField fills the behaviours'
 * private fields, so their start-up code sees those fields when the object is activated.
 * Collisions and triggers are delivered by SendMessage rather than by the physics engine.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityHost;
using Xunit;

/// <summary>
/// The obstacles, each set in a level with the example's bottle.
/// </summary>
public class ObstacleTests
{
    /// <summary>
    /// An object whose behaviours are woken once build has filled their fields, as a prefab's are.
    /// </summary>
    private static GameObject Make(string name, Vector3 position, Action<GameObject> build)
    {
        var g = new GameObject(name);
        g.transform.position = position;
        // Adding a component to an active object would wake it before build sets its fields.
        g.SetActive(false);
        build(g);
        g.SetActive(true);
        return g;
    }

    [Fact]
    public void DeskFanPushesLessWithDistanceAndLetsGoPastItsReach()
    {
        Play.Start();
        var bottle = BottleControl.Instance;
        var body = bottle.GetComponent<Rigidbody>();
        var fan = Make("Fan", new Vector3(10, 0, 0), g => Host.SetField(g.AddComponent<DeskFanBlow>(), "windBlowParticles", g.AddComponent<ParticleSystem>()));
        // The fan's particles are playing as soon as it wakes.
        Assert.True(fan.GetComponent<ParticleSystem>().isPlaying);
        bottle.transform.position = new Vector3(11, 0, 0);
        body.velocity = Vector3.zero;
        fan.SendMessage("OnTriggerEnter", bottle.GetComponent<BoxCollider>());
        Play.Frames(1);
        // At one unit from the fan, one frame adds 10 * 0.5 * deltaTime to the x velocity, matched
        // to four decimals.
        Assert.Equal(10 * 0.5f * Time.deltaTime, body.velocity.x, 4);

        // Once the bottle has been 2.5 units away, the fan stops pushing. It stays stopped when
        // the bottle comes back to one unit, until a new trigger enters.
        bottle.transform.position = new Vector3(12.5f, 0, 0);
        Play.Frames(1);
        bottle.transform.position = new Vector3(11, 0, 0);
        var vx = body.velocity.x;
        Play.Frames(1);
        Assert.Equal(vx, body.velocity.x);
    }

    [Fact]
    public void FallingChairTipsOverItsTimeThenFallsAndResetsWhenDisabled()
    {
        Play.Start();
        var chair = Make("Chair", new Vector3(10, 1, 0), g =>
        {
            g.AddComponent<Rigidbody>().isKinematic = true;
            g.AddComponent<FaillingChair>();
        });
        var body = chair.GetComponent<Rigidbody>();
        var hit = new Collision(BottleControl.Instance.gameObject, Vector3.right);
        // A hit from the bottle starts the chair tipping. After 25 frames it is at about 22.5
        // degrees and still kinematic.
        chair.SendMessage("OnCollisionEnter", hit);
        Play.Frames(25);
        Assert.InRange(body.rotation.eulerAngles.z, 22f, 23f);
        Assert.True(body.isKinematic);
        chair.SendMessage("OnCollisionEnter", hit);
        // At 45 degrees the chair stops tipping and turns non-kinematic, so within five frames it
        // has fallen below its starting height.
        Play.Frames(26);
        Assert.Equal(45f, body.rotation.eulerAngles.z);
        Assert.False(body.isKinematic);
        Play.Frames(5);
        Assert.True(chair.transform.position.y < 1);

        chair.SetActive(false);
        // Disabling the chair makes its body kinematic again.
        Assert.True(body.isKinematic);
    }

    [Fact]
    public void SkateboardCarriesTheBottleToItsDestinationUntilItLeaves()
    {
        Play.Start();
        var bottle = BottleControl.Instance;
        var destination = new GameObject("Destination").transform;
        destination.position = new Vector3(20, 0, 0);
        var board = Make("Skateboard", new Vector3(10, 0, 0), g =>
        {
            var mover = g.AddComponent<SkateboardMover>();
            Host.SetField(mover, "thisTransform", g.transform);
            Host.SetField(mover, "destination", destination);
            Host.SetField(mover, "duration", 1f);
        });
        bottle.transform.position = new Vector3(10, 0, 0);
        board.SendMessage("OnTriggerEnter", bottle.GetComponent<BoxCollider>());
        // With a duration of 1 the board runs from x 10 to the destination at 20, so 25 frames put
        // it at about 15. The bottle's x follows the board while the bottle is on it.
        Play.Frames(25);
        Assert.Equal(15, board.transform.position.x, 1);
        Assert.Equal(board.transform.position.x, bottle.transform.position.x, 3);

        board.SendMessage("OnTriggerExit", bottle.GetComponent<BoxCollider>());
        var left = bottle.transform.position.x;
        // After the trigger exit the board still finishes at 20, but the bottle stays where it
        // left.
        Play.Frames(30);
        Assert.Equal(20, board.transform.position.x);
        Assert.Equal(left, bottle.transform.position.x);
    }

    [Fact]
    public void VerticalMoverRunsBetweenItsBoundsAboveItsParent()
    {
        Play.Start();
        var shelf = new GameObject("Shelf").transform;
        shelf.position = new Vector3(5, 2, 0);
        var mover = Make("Body", new Vector3(6, 2, 0.5f), g =>
        {
            g.transform.parent = shelf;
            g.AddComponent<Rigidbody>().isKinematic = true;
            g.AddComponent<VerticalMover>();
        });
        var heights = Enumerable.Range(0, 400).Select(i =>
        {
            Play.Frames(1);
            var offset = mover.transform.position - shelf.position;
            // Relative to the shelf, x stays at 1 and z at 0.5, so only the height moves.
            Assert.Equal((1f, 0.5f), (offset.x, offset.z));
            return offset.y;
        }).ToList();
        // Over 400 frames the height stays within -0.5..0.5 and reaches both ends to one decimal.
        Assert.All(heights, y => Assert.InRange(y, -0.5f, 0.5f));
        Assert.Equal(-0.5f, heights.Min(), 1);
        Assert.Equal(0.5f, heights.Max(), 1);
    }

    [Fact]
    public void ToasterKicksTheBottleButNotTheDeskFanAndDrawsItsGuide()
    {
        var bottle = Play.Bottle();
        var body = bottle.GetComponent<Rigidbody>();
        var toaster = Make("Toaster", new Vector3(10, 0, 0), g => Host.SetField(g.AddComponent<ToasterKick>(), "bottle", bottle));
        // A collider named "SO_Deskfan" entering the toaster does not launch the bottle.
        toaster.SendMessage("OnTriggerEnter", new GameObject("SO_Deskfan").AddComponent<BoxCollider>());
        Assert.False(bottle.IsInAir);

        Play.Tap();
        bottle.secondKickVector = new Vector3(1, 5, 0);
        // With the bottle already in the air, the toaster sets the ground kick's velocity, not the
        // air kick's, whose vector was just changed.
        toaster.SendMessage("OnTriggerEnter", bottle.GetComponent<BoxCollider>());
        Assert.Equal(bottle.firstKickVector * bottle.firstKickPower, body.velocity);

        toaster.SendMessage("OnDrawGizmos");
        var position = toaster.transform.position;
        var length = Vector3.Distance(bottle.transform.position, GameObject.FindGameObjectWithTag("Finish").transform.position);
        // OnDrawGizmos draws two red lines from the toaster, 800 ahead and 10 down. A sphere marks
        // the far end of the first line.
        Assert.Equal((position, position + new Vector3(800, 0, 0), Color.red), Host.GizmoLines[0]);
        Assert.Equal((position, position - new Vector3(0, 10, 0), Color.red), Host.GizmoLines[1]);
        // One more line is drawn per unit of the bottle-to-finish distance plus 10, rounded up, so
        // a distance of 37.2 gives 2 + 48 = 50 lines.
        Assert.Equal(2 + (int)Math.Ceiling(length + 10), Host.GizmoLines.Count);
        Assert.Equal(position + new Vector3(800, 0, 0), Host.GizmoSpheres[1].center);
    }
}
