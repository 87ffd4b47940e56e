/*
 * Checks how a level is chosen and assembled. Play.Start seeds "currentlevel" in PlayerPrefs and
 * the splash loads the matching scene. WorldControl.Instance then lays out Rooms from prefabs,
 * places the bottle and the camera, and reacts to the menu, finish, fail, restart and revive. Each
 * flow that reloads a scene destroys the old objects, so references held from before the reload
 * compare equal to null afterwards.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;

/// <summary>
/// The splash, the levels WorldControl builds, the camera and the panels.
/// </summary>
public class LevelFlowTests
{
    [Fact]
    public void SplashLoadsTheSavedLevelsSceneUpTo28()
    {
        Play.Start();
        Assert.Equal("Level", SceneManager.GetActiveScene().name);
        Play.Start(5);
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        Play.Start(30);
        Assert.Equal(28, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void RegularLevelLaysItsRoomsEndToStartWithTheBottleOnTheSpawnPoint()
    {
        Play.Start(1);
        var world = WorldControl.Instance;
        // An EmptyRoom sits at each end, so Rooms[1] is the first playable room and Rooms[Count -
        // 2] holds the finish.
        Assert.Equal(new[] { "EmptyRoom(Clone)", "Room 2(Clone)", "FinishRoom(Clone)", "EmptyRoom(Clone)" }, world.Rooms.Select(r => r.name));
        // Each room starts at the previous room's end point, so the chain has no gaps.
        for (int i = 1; i < world.Rooms.Count; i++)
        {
            Assert.Equal(world.Rooms[i - 1].EndPointPos, world.Rooms[i].transform.position);
        }
        var spawn = world.Rooms[1].SpawnPointPos;
        // The first checkpoint is Rooms[1]'s spawn point, and WorldControl tracks the bottle's
        // transform.
        Assert.Equal(spawn, world.LastCheckpoint);
        Assert.Same(BottleControl.Instance.transform, world.trackedObject);
        Assert.Equal(spawn.x, world.trackedObject.position.x);
        // The title sits one unit to the right of the spawn x.
        Assert.Equal(spawn.x + 1, world.Title.position.x);
        Assert.Equal(world.Rooms[2].transform, GameObject.FindGameObjectWithTag("Finish").transform.parent);
    }

    [Fact]
    public void RandomLevelBuildsTheRoomsListedForItWithTheFinishInTheLast()
    {
        Play.Start(5);
        var world = WorldControl.Instance;
        var levels = RandomLevelsData.Load();
        // The rooms between the two end rooms follow the level's roomsIndexes into
        // RandomRoomsPrefabs, in order.
        var listed = levels[5].roomsIndexes.Select(i => world.RandomRoomsPrefabs[i].name + "(Clone)");
        Assert.Equal(WorldControl.SceneType.Random, world.CurrentSceneType);
        Assert.Equal(listed, world.Rooms.Skip(1).Take(world.Rooms.Count - 2).Select(r => r.name));
        Assert.Equal(world.Rooms[world.Rooms.Count - 2].transform, GameObject.FindGameObjectWithTag("Finish").transform.parent);

        // Levels past the data's end, as after the last one is completed, repeat its last entry.
        Play.Start(levels.Count);
        Play.Frames(1);
        // The two end rooms are added to the last entry's rooms, hence the + 2.
        Assert.Equal(levels.Last().roomsIndexes.Length + 2, WorldControl.Instance.Rooms.Count);
    }

    [Fact]
    public void RestartRebuildsTheSameRoomsAndPutsTheBottleBack()
    {
        var bottle = Play.Bottle(1);
        var world = WorldControl.Instance;
        var names = world.Rooms.Select(r => r.name).ToList();
        var oldRoom = world.Rooms[1];
        Play.Tap();
        Play.Frames(10);
        // RestartLevel destroys the old rooms, which Unity's overloaded == then reports as null.
        // It rebuilds rooms with the same names and puts the bottle exactly on Rooms[1]'s spawn
        // point.
        world.RestartLevel();
        Assert.True(oldRoom == null);
        Assert.Equal(names, world.Rooms.Select(r => r.name));
        Assert.Equal(world.Rooms[1].SpawnPointPos, bottle.transform.position);
    }

    [Fact]
    public void ReviveComesBackAtTheLastSavePointOrSpawnPointBehindTheBottle()
    {
        var bottle = Play.Bottle(1);
        var world = WorldControl.Instance;
        bottle.transform.position = new Vector3(12, 0, 0);
        world.ReviveLevel();
        // In level 1, with the bottle at x = 12, the checkpoint moves back to a save point at (11,
        // 0, 0).
        Assert.Equal(new Vector3(11, 0, 0), world.LastCheckpoint);
        bottle.ReviveAtPosition(world.LastCheckpoint);
        // ReviveAtPosition adds the same 0.6 lift that SpawnAtPosition does.
        Assert.Equal(new Vector3(11, 0.6f, 0), bottle.transform.position);

        bottle = Play.Bottle();
        world = WorldControl.Instance;
        bottle.transform.position = new Vector3(20, 0, 0);
        world.ReviveLevel();
        // In the default level no save point lies behind x = 20, so the spawn point is kept.
        Assert.Equal(world.Rooms[1].SpawnPointPos, world.LastCheckpoint);

        // With nothing behind the bottle at the start, the start stays the checkpoint.
        world.ReviveLevel();
        Assert.Equal(world.Rooms[1].SpawnPointPos, world.LastCheckpoint);
    }

    [Fact]
    public void CameraMakesTheSavedSkinAndFollowsItAtTheScenesHeight()
    {
        // The callback runs after the example's scenes are registered and before the host starts.
        // The "Glass" skin, a "Bonus" scene at build index 29 and the saved skin name therefore
        // exist when the level loads.
        Play.Start(4, () =>
        {
            Host.Resource("Glass", Scenes.Bottle("Glass"));
            Host.Scene(29, "Bonus", Scenes.Level);
            PlayerPrefs.SetString("CurrentSkinString", "Glass");
        });
        var camera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraFollow>();
        var bottle = BottleControl.Instance;
        Assert.Equal("Level 3", SceneManager.GetActiveScene().name);
        // Build index 4 is the scene "Level 3", whose camera height is 2.9.
        Assert.Equal(2.9f, camera.offset.y);
        Assert.Equal("Glass(Clone)", bottle.name);
        Assert.Equal(WorldControl.Instance.Rooms[1].SpawnPointPos.x, bottle.transform.position.x);
        // No object named "Player" remains once the saved skin's clone is made.
        Assert.Null(GameObject.Find("Player"));

        bottle.transform.position += new Vector3(2, 0, 0);
        Play.Frames(10);
        // Ten frames after the bottle moves two units, the camera's x equals the bottle's x plus
        // offset.x to three decimals.
        Assert.Equal(bottle.transform.position.x + camera.offset.x, camera.transform.position.x, 3);

        SceneManager.LoadScene("Bonus");
        Play.Frames(1);
        // The Bonus scene's camera height is 3, against 2.9 in Level 3.
        Assert.Equal(3f, GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraFollow>().offset.y);
    }

    [Fact]
    public void MenuStartsPlayAndTheHudShowsTheLevelsAndTheProgress()
    {
        Play.Start(4);
        var bottle = BottleControl.Instance;
        // Before the menu is clicked, a tap does not launch the bottle.
        Play.Tap();
        Assert.False(bottle.IsInAir);

        Program.Click(UI.instance.menu);
        Play.Frames(1);
        var hud = UI.instance.inGame.GetComponent<InGame>();
        Assert.False(UI.instance.menu.activeSelf);
        Assert.True(UI.instance.inGame.activeSelf);
        // The HUD shows the saved level and the one after it as text.
        Assert.Equal("4", hud.currentLevel.text);
        Assert.Equal("5", hud.nextLevel.text);
        Play.Tap();
        Assert.True(bottle.IsInAir);

        var rooms = WorldControl.Instance.Rooms;
        var last = rooms[rooms.Count - 1].transform.position;
        // Progress runs from Rooms[1]'s spawn x to the finish room's end, which is also the last
        // room's start. Placing the bottle length / 4 before that end gives 0.75. Placing it 2 *
        // length before the end would give -1, which is clamped to 0.
        var length = rooms[rooms.Count - 2].EndPointPos.x - rooms[1].SpawnPointPos.x;
        bottle.transform.position = last - new Vector3(length / 4, 0, 0);
        Play.Frames(1);
        Assert.Equal(0.75f, hud.fillImage.fillAmount, 2);
        bottle.transform.position = last - new Vector3(length * 2, 0, 0);
        Play.Frames(1);
        Assert.Equal(0f, hud.fillImage.fillAmount);
    }

    [Fact]
    public void FinishEndsTheLevelAndLevelCompleteBuildsTheNext()
    {
        var bottle = Play.Bottle();
        var finish = GameObject.FindGameObjectWithTag("Finish");
        // A collider that is not the bottle's does not end the level.
        finish.SendMessage("OnTriggerEnter", new GameObject("Box").AddComponent<BoxCollider>());
        Assert.True(bottle.enabled);

        // The bottle's trigger plays 100 confetti particles from the finish's first child and
        // swaps the HUD for levelComplete. It also stops taps from launching the bottle and saves
        // 1 after the default level.
        finish.SendMessage("OnTriggerEnter", bottle.GetComponent<BoxCollider>());
        var confetti = finish.transform.Cast<Transform>().First().GetComponent<ParticleSystem>();
        Assert.True(confetti.isPlaying);
        Assert.Equal(100, confetti.particleCount);
        Assert.False(UI.instance.inGame.activeSelf);
        Assert.True(UI.instance.levelComplete.activeSelf);
        Play.Tap();
        Assert.False(bottle.IsInAir);
        Assert.Equal(1, PlayerPrefs.GetInt("currentlevel"));

        // Clicking levelComplete reloads "Level" at currentLevel 1, whose first playable room is
        // "Room 2".
        Program.Click(UI.instance.levelComplete);
        Play.Frames(1);
        Assert.Equal("Level", SceneManager.GetActiveScene().name);
        Assert.Equal(1, WorldControl.Instance.currentLevel);
        Assert.Equal("Room 2(Clone)", WorldControl.Instance.Rooms[1].name);
    }

    [Fact]
    public void LevelFailReloadsTheSameLevel()
    {
        Play.Bottle(1);
        var world = WorldControl.Instance;
        UI.instance.levelFail.SetActive(true);
        // Clicking levelFail reloads the scene, destroying the old WorldControl. The new one keeps
        // level 1 and starts with the fail panel hidden.
        Program.Click(UI.instance.levelFail);
        Play.Frames(1);
        Assert.True(world == null);
        Assert.Equal(1, WorldControl.Instance.currentLevel);
        Assert.False(UI.instance.levelFail.activeSelf);
    }
}
