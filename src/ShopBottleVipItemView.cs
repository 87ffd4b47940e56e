/*
 * Stores editor references for a VIP bottle item: a border image, a VIP icon image, a model root
 * and bottle settings.
 */
using UnityEngine;
using UnityEngine.UI;
using Zenject;
#pragma warning disable CS0649

public class ShopBottleVipItemView : MonoBehaviour
{
    #region editor

    [SerializeField]
    private Image borderImage;

    [SerializeField]
    private Image vipIconImage;

    [SerializeField]
    private Transform modelRoot;

    #endregion

    [SerializeField]
    private BottlesSettings bottlesSettings;
}
