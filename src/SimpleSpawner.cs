/*
 * Holds pool names, a test prefab, a spawn count and interval, and a particle prefab; no methods.
 */
using UnityEngine;
using Zenject;
using DarkTonic.MasterAudio;

public class SimpleSpawner : MonoBehaviour
{
    public  string poolName;
    public  Transform testPrefab;
    public  int spawnAmount;
    public  float spawnInterval;

    public  string particlesPoolName;
    public  ParticleSystem particleSystemPrefab;
}
