/*
 * A MonoBehaviour that holds only an explosion particle prefab reference and no logic.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class MA_EnemyOne : MonoBehaviour {
	public GameObject ExplosionParticlePrefab;
#pragma warning restore 0219
}
