/*
 * A shop item view that only stores editor references: background and border images, insta and VIP
 * icon images, an ads-count root with its text, a model root and bottle settings. It declares no
 * methods.
 */
using UnityEngine;
using UnityEngine.UI;
using MD;
using Zenject;
using DG.Tweening;
#pragma warning disable CS0649

public class ShopBottleItemView : MonoBehaviour
{
    #region editor

    [SerializeField]
    private Image bgImage;

    [SerializeField]
    private Image borderImage;

    [SerializeField]
    private Image instaIconImage;

    [SerializeField]
    private Image vipIconImage;

    [SerializeField]
    private GameObject adsCountRoot;

    [SerializeField]
    private Text adsCountText;

    [SerializeField]
    private Transform modelRoot;

    #endregion

    [SerializeField]
    private BottlesSettings bottlesSettings;
}
