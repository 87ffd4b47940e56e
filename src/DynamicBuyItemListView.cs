/*
 * Scroller cell view holding a model root transform and the bottle catalog asset.
 */
using UnityEngine;
using UnityEngine.UI;
using EnhancedUI;
using EnhancedUI.EnhancedScroller;

public class DynamicBuyItemListView : EnhancedScrollerCellView
{
    [SerializeField]
    private Transform modelRoot;

    [SerializeField]
    private BottlesSettings bottlesSettings;
}
