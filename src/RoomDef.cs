using UnityEngine;

/// <summary>
/// A room of the level, laid from its origin, where it starts, to its end point; the next room starts
/// at that end point.
/// </summary>
public class RoomDef : MonoBehaviour
{
    [SerializeField]
    private Transform spawnPoint;

    [SerializeField]
    private Transform endPoint;

    /// <summary>
    /// Where the finish stands in this room; none when the level's finish needs a room of its own.
    /// </summary>
    public Transform finishPos;

    public bool canBeSpawnRoom;

    /// <summary>
    /// Revive points inside the room, ordered along x.
    /// </summary>
    public Transform[] savePoints;

    public Vector3 SpawnPointPos
    {
        get { return spawnPoint.position; }
    }

    public Vector3 EndPointPos
    {
        get { return endPoint.position; }
    }

    public void PlaceOnPosition(Vector3 pos)
    {
        transform.position = pos;
    }

    public void ShowSpawnPoint()
    {
        spawnPoint.gameObject.SetActive(true);
    }

    public void HideSpawnPoint()
    {
        spawnPoint.gameObject.SetActive(false);
    }
}
