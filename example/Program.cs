using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityHost;

/// <summary>
/// Plays the saved level, or the one given as argument, to its finish as a player would: it clicks the
/// menu, taps while the bottle stands, lands the bottle on the floor (y 0) when it comes down and sends
/// the finish's trigger, the only parts of Unity's physics it stands in for, then clicks the
/// level-complete button. It prints what the game did at each step.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        Scenes.Register();
        if (args.Length > 0) PlayerPrefs.SetInt("currentlevel", int.Parse(args[0]));
        Host.Start(typeof(WorldControl).Assembly);
        Console.WriteLine("splash: scene " + SceneManager.GetActiveScene().name);
        Host.Frame();
        PrintLevel();
        Click(UI.instance.menu);
        Host.Frame();
        Print("menu clicked");

        var bottle = BottleControl.Instance;
        var body = bottle.GetComponent<Rigidbody>();
        var finish = GameObject.FindGameObjectWithTag("Finish").transform;
        bool pressed = false;
        for (int frame = 0; bottle.transform.position.x < finish.position.x; frame++)
        {
            if (frame == 5000)
            {
                Console.WriteLine("The bottle did not reach the finish.");
                return 1;
            }
            if (pressed) Host.Release(KeyCode.Mouse0);
            else if (!bottle.IsInAir) Host.Press(KeyCode.Mouse0);
            pressed = !pressed && !bottle.IsInAir;
            Host.Frame();
            var position = bottle.transform.position;
            if (position.y >= 0 || body.velocity.y >= 0) continue;
            bottle.transform.position = new Vector3(position.x, 0, position.z);
            body.velocity = new Vector3(body.velocity.x, 0, body.velocity.z);
            if (!bottle.IsInAir) continue;
            var room = WorldControl.Instance.Rooms.Last(r => r.transform.position.x <= position.x);
            bottle.SendMessage("OnCollisionEnter", new Collision(room.gameObject, Vector3.up));
            Print("landed in " + room.name);
        }

        finish.SendMessage("OnTriggerEnter", bottle.GetComponent<BoxCollider>());
        var confetti = finish.Cast<Transform>().First().GetComponent<ParticleSystem>();
        Print("finish reached, confetti " + confetti.particleCount);
        Host.Frame();
        Console.WriteLine("saved level: " + PlayerPrefs.GetInt("currentlevel"));
        Click(UI.instance.levelComplete);
        Host.Frame();
        PrintLevel();
        return Host.Errors.Count == 0 ? 0 : 1;
    }

    /// <summary>
    /// Clicks the button on the panel.
    /// </summary>
    public static void Click(GameObject panel)
    {
        panel.transform.Cast<Transform>().Select(t => t.GetComponent<Button>()).First(b => b != null).onClick.Invoke();
    }

    private static void PrintLevel()
    {
        var world = WorldControl.Instance;
        var scene = SceneManager.GetActiveScene();
        Console.WriteLine($"scene {scene.buildIndex} \"{scene.name}\": level {world.currentLevel}, {world.CurrentSceneType}");
        Console.WriteLine("rooms: " + string.Join(", ", world.Rooms.Select(r => $"{r.name} at {r.transform.position.x}")));
        Console.WriteLine($"bottle {world.trackedObject.name} at {world.trackedObject.position}, title at {world.Title.position}");
    }

    private static void Print(string step)
    {
        var ui = UI.instance;
        var bottle = BottleControl.Instance;
        Console.WriteLine($"{step}: bottle at {bottle.transform.position}, rotation {bottle.transform.rotation.eulerAngles.z:F0}, "
            + $"landed {bottle.TotalLanded}, fill {ui.inGame.GetComponent<InGame>().fillImage.fillAmount:F2}, "
            + $"panels: menu {ui.menu.activeSelf}, in game {ui.inGame.activeSelf}, complete {ui.levelComplete.activeSelf}, fail {ui.levelFail.activeSelf}");
    }
}
