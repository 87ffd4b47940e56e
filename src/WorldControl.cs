/*
 * Builds the level as a chain of room instances laid end to end and keeps them in Rooms. Awake
 * reads the saved level number, sets the static Instance, loads the random level list and calls
 * SetupScene, which picks the regular layout when the level indexes into roomsPrefabs and the
 * random layout otherwise. Each setup clears the old rooms, then adds a leading empty room, the
 * level rooms, a finish and a closing empty room, each placed at the previous room's end point. It
 * then sets the checkpoint and title and moves the tracked object to the start. RestartLevel
 * repeats the chosen setup; ReviveLevel follows it by moving the checkpoint toward where the
 * bottle was.
 */
using System.Collections.Generic;
using Zenject;
using DarkTonic.MasterAudio;

using UnityEngine;
#pragma warning disable CS649

public class WorldControl : MonoBehaviour
{
    /// <summary>
    /// The kind of level: the regular rooms, or rooms listed in the random-levels data.
    /// </summary>
    public enum SceneType
    {
        Regular,
        Random
    }

    [SerializeField]
    private List<RoomDef> roomsPrefabs;

    [SerializeField]
    private RandomRooms randomRooms;

    [SerializeField]
    private GameObject emptyRoomPrefab;

    [SerializeField]
    private RoomDef finishRoomPrefab;

    [SerializeField]
    private Transform finishPrefab;

    [SerializeField]
    private Transform titlePrefab;

    public Transform CheckpointPrefab;

    [SerializeField]
    private float despawnOffsetX;

    [SerializeField]
    private float spawnDistanceAhead = 100;

    [SerializeField]
    public Transform trackedObject;

    #region editor end

    public List<RandomLevel> randomLevels;

    private float latestPoint;

    /// <summary>
    /// Where the next room is placed; ClearWorld resets it to zero and each added room advances it
    /// to its own end point.
    /// </summary>
    private Vector3 lastSpawnedPosition;

    /// <summary>
    /// Awake overwrites this from the "currentlevel" player pref, defaulting to 0.
    /// </summary>
    public int currentLevel = 0;

    /// <summary>
    /// Placed rooms in chain order: index 0 is the leading empty room and index 1 the first
    /// playable room, which both setups use as the start checkpoint.
    /// </summary>
    public List<RoomDef> Rooms;

    public int RandomLevelsCount {get{ return randomLevels.Count; } }

    public Vector3 LastCheckpoint { get; private set; }

    public List<RoomDef> RandomRoomsPrefabs { get { return randomRooms.prefabs; } }

    public Transform Title { get; private set; }

	public static WorldControl Instance { get; private set; }

    public SceneType CurrentSceneType { get; private set; }

    #endregion

	private void Awake()
	{
	    currentLevel = PlayerPrefs.GetInt("currentlevel",0);
		Instance = this;
        Rooms = new List<RoomDef>();
        randomLevels = RandomLevelsData.Load();

        // Rooms must exist before this call, because ClearWorld iterates it and every added room
        // is appended to it.
        SetupScene();
	}
	
    void AddEmptyRoom()
    {
        AddRoomWithoutPool(Instantiate(emptyRoomPrefab).transform);
    }

    void AddFinishRoom()
    {
        var g = Instantiate(finishRoomPrefab);
        // The marker is parented to the room, so destroying the room in ClearWorld removes the
        // marker with it.
        AddFinish(g);
        AddRoomWithoutPool(g.transform);
    }

    void AddTitle(Vector3 spawnPosition)
    {
        // The title is created once and reused; later calls only move it.
        if (null == Title)
        {
            Title = Instantiate(titlePrefab);
        }
        // Example: a checkpoint at x 12 puts the title at x 13, keeping its own y and z.
        Title.position = new Vector3(spawnPosition.x+1, Title.position.y, Title.position.z);
    }

    void AddRoomWithoutPool(Transform g)
    {
        var room = g.GetComponent<RoomDef>();
        room.PlaceOnPosition(lastSpawnedPosition);
        // Each room starts where the previous one ended; the first room after ClearWorld is placed
        // at Vector3.zero.
        lastSpawnedPosition = room.EndPointPos;
        // Spawn-point visibility depends on chain position: the first room (Count 0) is left
        // unchanged, the second (Count 1) hides it, and the third and later rooms show it.
        if (Rooms.Count > 1) room.ShowSpawnPoint();
        else if (Rooms.Count == 1) room.HideSpawnPoint();
        Rooms.Add(room);
    }

    void AddFinish(RoomDef room)
    {
        // With a finishPos, the marker is put there; without one, a separate finish room is
        // appended after this room.
        if(null != room.finishPos)
        {
            var finish = Instantiate(finishPrefab);
            finish.parent = room.transform;
            finish.position = room.finishPos.position;
        }
        else
        {
            AddFinishRoom();
        }
    }

    public void SetupScene()
    {

        // Example: with 5 regular prefabs, levels 0 to 4 are Regular and levels 5 and above are
        // Random.
        if (currentLevel < roomsPrefabs.Count)
        {
            CurrentSceneType = SceneType.Regular;
        }
        else
        {
            CurrentSceneType = SceneType.Random;
        }

        switch (CurrentSceneType)
        {
            case SceneType.Regular: SetupRegularScene();
                break;
            case SceneType.Random: SetupRandomScene();
                break;
        }

    }

    void SetupRegularScene()
    {
        ClearWorld();
        AddEmptyRoom();
        int index = currentLevel;
        // The clamp keeps the index valid when currentLevel has grown past the list while the type
        // stays Regular, because RestartLevel reuses the type chosen earlier.
        if (index >= roomsPrefabs.Count)
        {
            index = roomsPrefabs.Count-1;
        }
        var go = Instantiate(roomsPrefabs[index]);
        AddRoomWithoutPool(go.transform);
        // The level room shows its spawn point, after the chain rule has hidden it as the second
        // room.
        go.ShowSpawnPoint();
        AddFinish(go);
        AddEmptyRoom();
        // Rooms[1] is the level room placed right after the leading empty room; the tracked object
        // is then put on the same spawn point.
        LastCheckpoint = Rooms[1].SpawnPointPos;
        AddTitle(LastCheckpoint);
		trackedObject.transform.position = go.SpawnPointPos;
    }

    void SetupRandomScene()
    {
        ClearWorld();
        AddEmptyRoom();
        // randomLevels is indexed by the whole currentLevel value, not by its offset past the
        // regular list; levels past its end repeat its last entry.
        var roomIndexes = randomLevels[Mathf.Min(currentLevel, randomLevels.Count - 1)].roomsIndexes;
        for (int i = 0; i < roomIndexes.Length; i++)
        {
            // Each roomIndexes entry indexes randomRooms.prefabs and must be in range. Example:
            // {3, 0} adds prefab 3 and then prefab 0, and the finish goes on prefab 0's room.
            var go = Instantiate(randomRooms.prefabs[roomIndexes[i]]);
            AddRoomWithoutPool(go.transform);
            if (roomIndexes.Length - 1 == i) AddFinish(go);
        }
        AddEmptyRoom();
        // Unlike the regular setup, Rooms[1] here keeps the spawn point that the chain rule hid.
        LastCheckpoint = Rooms[1].SpawnPointPos;
        AddTitle(LastCheckpoint);
		trackedObject.transform.position = LastCheckpoint;
    }

    /// <summary>
    /// Rebuilds with the scene type chosen at the last SetupScene instead of deciding it again from
    /// currentLevel.
    /// </summary>
    public void RestartLevel()
    {
        switch (CurrentSceneType)
        {
            case SceneType.Regular:
                SetupRegularScene();
                break;
            case SceneType.Random:
                SetupRandomScene();
                break;
        }
    }

    /// <summary>
    /// Rebuilds the level, then moves the checkpoint to the furthest spawn room behind the x the
    /// bottle had before the rebuild.
    /// </summary>
    public void ReviveLevel()
    {
        // Read first: the rebuild puts the bottle back at the start.
        var bottleX = BottleControl.Instance.transform.position.x;
        RestartLevel();
        // поиск чекпоинта: идём назад до комнаты, которую игрок уже прошёл и в которой можно возродиться
        int indexRoom = Rooms.Count - 1;
        
        // The first match from the end is the furthest room whose spawn point is strictly behind
        // the bottle and that allows spawning. Example: spawn points at x 0, 10 and 25 with the
        // bottle at x 18 stop the scan at the room spawning at 10.
        while(indexRoom >= 0 && (bottleX <= Rooms[indexRoom].SpawnPointPos.x || Rooms[indexRoom].canBeSpawnRoom == false))
        {
            indexRoom--;
        }
        // With no such room the start that the rebuild set stays the checkpoint.
        if (indexRoom < 0) return;

        // A null or empty savePoints array falls back to the room's spawn point.
        if(Rooms[indexRoom].savePoints != null && Rooms[indexRoom].savePoints.Length >0)
        {
            var savePoints = Rooms[indexRoom].savePoints;
            
         

            int indexPoint = savePoints.Length-1;
            // The scan picks the highest-index save point behind the bottle, which is the furthest
            // one when the array runs in increasing x. Example: points at x 12 and 20 with the
            // bottle at 18 give the one at 12; with none behind it, the room's spawn point is
            // used.
            while(indexPoint >= 0  && bottleX <= savePoints[indexPoint].position.x)
            {
                indexPoint--;
            }

            if (indexPoint >= 0)
                LastCheckpoint = Rooms[indexRoom].savePoints[indexPoint].position;
            else
                LastCheckpoint = Rooms[indexRoom].SpawnPointPos;
        }
        else
        {
            LastCheckpoint = Rooms[indexRoom].SpawnPointPos;
        }
    }

    public void ClearWorld()
    {
        // Resetting to zero makes the rebuild start again at the origin.
        lastSpawnedPosition = Vector3.zero;

        foreach (var room in Rooms)
        {
            // Destroy takes effect at the end of the frame, so old rooms still exist while the new
            // ones are added in the same call; Rooms.Clear drops them from the list at once.
            Destroy(room.gameObject);
        }

        Rooms.Clear();
    }
}
