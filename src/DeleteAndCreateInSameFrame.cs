/*
 * Holds a SpawnPool reference from the PathologicalGames pooling library.
 */
using PathologicalGames;
using UnityEngine;

public class DeleteAndCreateInSameFrame : MonoBehaviour
{
    public SpawnPool poolPrefab;
}
