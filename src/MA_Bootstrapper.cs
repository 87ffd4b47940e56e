/*
 * An empty MonoBehaviour whose body holds only a warning-restore directive.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class MA_Bootstrapper : MonoBehaviour {
#pragma warning restore 0219
}
