using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The rooms that random levels are built from, by index.
/// </summary>
public class RandomRooms : ScriptableObject
{
    public List<RoomDef> prefabs;
}
