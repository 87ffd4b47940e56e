/*
 * An empty MonoBehaviour with no members besides a warning-restore directive.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class MA_SampleICustomEventReceiver : MonoBehaviour {
#pragma warning restore 0219
}
