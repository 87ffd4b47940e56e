/*
 * Holds a projectile prefab and a shooting flag; no methods are declared.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class MA_PlayerControl : MonoBehaviour {
	public GameObject ProjectilePrefab;
	public bool canShoot;
#pragma warning restore 0219
}
