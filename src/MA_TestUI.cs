/*
 * An empty MonoBehaviour declaring no members, only a warning-restore directive.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class MA_TestUI : MonoBehaviour {
#pragma warning restore 0219
}
