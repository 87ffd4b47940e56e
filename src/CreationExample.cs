using PathologicalGames;
using UnityEngine;

/// <summary>
/// A example of how to create prefabs at runtime
/// </summary>
public class CreationExample : MonoBehaviour
{
    public Transform testPrefab;
    public string poolName;
    public int spawnAmount;
    public float spawnInterval;
}
