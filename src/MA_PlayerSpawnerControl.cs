/*
 * Holds a player prefab reference set in the editor; no methods use it.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class MA_PlayerSpawnerControl : MonoBehaviour {
	public GameObject Player;
#pragma warning restore 0219
}
