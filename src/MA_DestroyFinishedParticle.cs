/*
 * An empty MonoBehaviour with no fields or methods, only a warning-restore directive.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class MA_DestroyFinishedParticle : MonoBehaviour {
#pragma warning restore 0219
}
