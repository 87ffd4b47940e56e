/*
 * Holds a RoomDef reference set in the inspector; declares no behavior.
 */
using UnityEngine;

public class CheckpointCreator : MonoBehaviour
{
    [SerializeField]
    private RoomDef room;
}
