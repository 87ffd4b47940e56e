/*
 * Scroller cell view holding roots for regular and VIP bottles and an item view prefab.
 */
using UnityEngine;
using UnityEngine.UI;
using EnhancedUI;
using EnhancedUI.EnhancedScroller;

public class DynamicBuyGroupListView : EnhancedScrollerCellView
{
    [SerializeField]
    private Transform bottlesRoot;

    [SerializeField]
    private Transform bottlesVipRoot;
    
    [SerializeField]
    private ShopBottleItemView bottleItemViewPrefab;
}
