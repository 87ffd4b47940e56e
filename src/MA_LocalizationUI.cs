/*
 * An empty MonoBehaviour declaring no members; only a warning-restore directive appears.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class MA_LocalizationUI : MonoBehaviour {
#pragma warning restore 0219
}
