/*
 * Holds an enemy prefab reference and an enabled flag; no methods here read them.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class MA_EnemySpawner : MonoBehaviour {
	public GameObject Enemy;
	public bool spawnerEnabled;

#pragma warning restore 0219
}
