/*
 * A MonoBehaviour that only keeps editor-set references: the settings background rect plus the
 * sound, vibro and restore-purchase button transforms.
 */
using UnityEngine;
using DG.Tweening;
using FUI;
#pragma warning disable CS0649

public class SettingsPanel : MonoBehaviour
{
    #region editor

    [SerializeField]
    private RectTransform settingsBg;

    [SerializeField]
    private Transform soundButtonTransform;

    [SerializeField]
    private Transform vibroButtonTransform;

    [SerializeField]
    private Transform restorePurchaseButtonTransform;

    #endregion
}
