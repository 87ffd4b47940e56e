/*
 * Register builds the shared assets once, then registers the splash scene and a level scene for
 * each index from 1 to 28, all built by Level. Level and the prefab builders read the static
 * fields that Register fills, so Register has to run before any level scene is built. Level wires
 * each new level's behaviours to those shared assets: private serialized fields are set by name
 * through Host.SetField, and button listeners are added in code. Room, Child, Panel and Button
 * place child objects by local x, so a room's points and a panel's children sit along x from their
 * parent's origin.
 */
using System.Collections.Generic;
using System.Linq;
using Scene;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;

/// <summary>
/// The host's part of the Unity project: the assets it would hold and the scenes built from them.
/// Scene 0 is the splash; scenes 1 to 28 are "Level", "Level 1" … "Level 27".
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Named "Jump", so a playAudio call asking for that name finds it; 4410 samples at 44100 Hz
    /// make it a tenth of a second long.
    /// </summary>
    private static AudioClip jump;

    private static RoomDef empty;

    private static RoomDef finishRoom;

    private static List<RoomDef> regular;

    private static RandomRooms random;

    private static GameObject finish;

    private static GameObject title;

    public static void Register()
    {
        jump = AudioClip.Create("Jump", 4410, 1, 44100, false);
        // Six long, spawn point at 3, never a spawn room, with neither a finish place nor save
        // points.
        empty = Room("EmptyRoom", 6, 3, false, null);
        // Its finish place sits at x 2, and it cannot be a spawn room.
        finishRoom = Room("FinishRoom", 6, 1, false, 2f);
        // Room 2's save points at 5 and 8 are ascending, matching the order RoomDef expects along
        // x.
        regular = new List<RoomDef> { Room("Room 1", 10, 2, true, null), Room("Room 2", 12, 2, true, null, 5, 8) };
        random = ScriptableObject.CreateInstance<RandomRooms>();
        // Every random room has a finish place; a RandomLevel's roomsIndexes pick from this list
        // by position, so 0 is Random A and 2 is Random C.
        random.prefabs = new List<RoomDef> { Room("Random A", 8, 2, true, 6f, 5), Room("Random B", 9, 2, true, 7f, 5), Room("Random C", 10, 2, true, 8f, 4, 7) };
        finish = Host.Prefab(() =>
        {
            var g = new GameObject("Finish") { tag = "Finish" };
            // Confetti is the finish's first and only child, which is where Program looks for the
            // particle system.
            Host.SetField(g.AddComponent<FinishTrigger>(), "confettis", Child(g, "Confetti", 0).gameObject.AddComponent<ParticleSystem>());
            return g;
        });
        // With no parent, the title is a root object at (0, 3).
        title = Host.Prefab(() => Child(null, "Title", 0, 3).gameObject);
        Host.Resource("Functing_Bottle1", Bottle("Functing_Bottle1"));
        Host.Scene(0, "Splash", () => new GameObject("Splash").AddComponent<SplashScene>());
        for (int i = 1; i <= 28; i++)
        {
            Host.Scene(i, i == 1 ? "Level" : "Level " + (i - 1), Level);
        }
    }

    /// <summary>
    /// A level scene: Scene_Audio, GamePlayControl, the UI panels, a Player, WorldControl with two
    /// regular rooms, then the camera.
    /// </summary>
    public static void Level()
    {
        var audio = new GameObject("Audio");
        var sceneAudio = audio.AddComponent<Scene_Audio>();
        Host.SetField(sceneAudio, "audioSource", audio.AddComponent<AudioSource>());
        Host.SetField(sceneAudio, "clips", new List<AudioClip> { jump });
        new GameObject("GamePlay").AddComponent<GamePlayControl>();
        var ui = new GameObject("UI").AddComponent<UI>();
        ui.menu = Panel(ui, "Menu", true);
        var menu = ui.menu.AddComponent<Menu>();
        // The button is the menu panel's only child, so Program's click on the panel's first
        // Button child reaches it.
        Button(menu).onClick.AddListener(menu.MenuButtonClicked);
        ui.inGame = Panel(ui, "InGame", false);
        var hud = ui.inGame.AddComponent<InGame>();
        // The two texts and the fill image each sit on a child of the panel of their own.
        hud.currentLevel = Child(hud.gameObject, "CurrentLevel", 0).gameObject.AddComponent<Text>();
        hud.nextLevel = Child(hud.gameObject, "NextLevel", 0).gameObject.AddComponent<Text>();
        hud.fillImage = Child(hud.gameObject, "Fill", 0).gameObject.AddComponent<Image>();
        ui.levelComplete = Panel(ui, "LevelComplete", false);
        var complete = ui.levelComplete.AddComponent<LevelComplete>();
        Button(complete).onClick.AddListener(complete.loadNextScene);
        ui.levelFail = Panel(ui, "LevelFail", false);
        var fail = ui.levelFail.AddComponent<LevelFail>();
        Button(fail).onClick.AddListener(fail.SameScene);
        var player = new GameObject("Player") { tag = "Player" };
        var world = new GameObject("World").AddComponent<WorldControl>();
        Host.SetField(world, "roomsPrefabs", regular);
        Host.SetField(world, "randomRooms", random);
        // The empty room is handed over as its GameObject, the finish room as its RoomDef, and the
        // finish and title as Transforms.
        Host.SetField(world, "emptyRoomPrefab", empty.gameObject);
        Host.SetField(world, "finishRoomPrefab", finishRoom);
        Host.SetField(world, "finishPrefab", finish.transform);
        Host.SetField(world, "titlePrefab", title.transform);
        // The tracked object starts as the placeholder Player made above.
        world.trackedObject = player.transform;
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraFollow>().speed = 20;
    }

    /// <summary>
    /// A bottle skin as Resources would hold it: Rigidbody, BoxCollider, BottleControl and a model root.
    /// </summary>
    public static GameObject Bottle(string name)
    {
        return Host.Prefab(() =>
        {
            var g = new GameObject(name) { tag = "Player" };
            var bottle = g.AddComponent<BottleControl>();
            Host.SetField(bottle, "body", g.AddComponent<Rigidbody>());
            var box = g.AddComponent<BoxCollider>();
            // A tall box, 1.2 high and 0.4 across, for an upright bottle.
            box.size = new Vector3(0.4f, 1.2f, 0.4f);
            Host.SetField(bottle, "box", box);
            // modelRoot points at Model, which carries the Mesh child below it.
            var model = Child(g, "Model", 0);
            Child(model.gameObject, "Mesh", 0);
            Host.SetField(bottle, "modelRoot", model);
            return g;
        });
    }

    /// <summary>
    /// A room from its origin to its end point at length, with its spawn point, finish place and save
    /// points along x.
    /// </summary>
    private static RoomDef Room(string name, float length, float spawnX, bool canBeSpawnRoom, float? finishX, params float[] saveXs)
    {
        return Host.Prefab(() =>
        {
            var g = new GameObject(name);
            var room = g.AddComponent<RoomDef>();
            Host.SetField(room, "spawnPoint", Child(g, "SpawnPoint", spawnX));
            // The end point's local x is the room's length, so a room of length 12 placed at x 10
            // ends at 22, where the next room starts.
            Host.SetField(room, "endPoint", Child(g, "EndPoint", length));
            room.canBeSpawnRoom = canBeSpawnRoom;
            if (finishX != null) room.finishPos = Child(g, "FinishPos", finishX.Value);
            // With no save x this gives an empty array, not null.
            room.savePoints = saveXs.Select(x => Child(g, "SavePoint", x)).ToArray();
            return g;
        }).GetComponent<RoomDef>();
    }

    /// <summary>
    /// The parent is set before the local position, so x and y end up relative to the parent; with
    /// no parent the object is a root at (x, y, 0).
    /// </summary>
    private static Transform Child(GameObject parent, string name, float x, float y = 0)
    {
        var child = new GameObject(name).transform;
        if (parent != null) child.parent = parent.transform;
        child.localPosition = new Vector3(x, y, 0);
        return child;
    }

    private static GameObject Panel(UI ui, string name, bool active)
    {
        // Each panel is a child of the UI object, at its origin.
        var panel = Child(ui.gameObject, name, 0).gameObject;
        panel.SetActive(active);
        return panel;
    }

    private static Button Button(Component panel)
    {
        // Each button's object is named Button and hangs directly under its panel.
        return Child(panel.gameObject, "Button", 0).gameObject.AddComponent<Button>();
    }
}
