using UnityEngine;
using UnityHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example's game afresh on the host and plays it as the host does.
/// </summary>
internal static class Play
{
    /// <summary>
    /// Starts on the saved level, or with nothing saved, with what addToProject registers beside the
    /// example's assets and scenes, and runs the splash and the level's first frame;
    /// what the game threw is left in Host.Errors for the next Frames to fail on.
    /// </summary>
    public static void Start(int? level = null, System.Action addToProject = null)
    {
        Host.Reset();
        Scenes.Register();
        addToProject?.Invoke();
        if (level != null) PlayerPrefs.SetInt("currentlevel", level.Value);
        Host.Start(typeof(WorldControl).Assembly);
        Host.Frame();
        Host.Frame();
    }

    /// <summary>
    /// Starts a level and clicks the menu button, so that the bottle plays.
    /// </summary>
    public static BottleControl Bottle(int? level = null)
    {
        Start(level);
        Program.Click(UI.instance.menu);
        Frames(1);
        return BottleControl.Instance;
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Host.Frame();
        Assert.Empty(Host.Errors);
    }

    /// <summary>
    /// Presses for one frame, in which the bottle reads it, and releases in the next.
    /// </summary>
    public static void Tap(KeyCode key = KeyCode.Mouse0)
    {
        Host.Press(key);
        Frames(1);
        Host.Release(key);
        Frames(1);
    }

    public static void Contact(Component bottle, Vector3 normal, GameObject other = null)
    {
        bottle.SendMessage("OnCollisionEnter", new Collision(other ?? WorldControl.Instance.Rooms[1].gameObject, normal));
    }
}
