/*
 * Stores only the name of a sound for trigger events; no methods.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
#pragma warning disable 0649

public class TriggerSound : MonoBehaviour {
    #region editor

    [SerializeField]
    private string soundOnTrigger;

    #endregion
}
