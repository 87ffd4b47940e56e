/*
 * An empty MonoBehaviour whose body contains nothing but a warning-restore directive.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class MA_Laser : MonoBehaviour {
	
#pragma warning restore 0219
}
