/*
 * Empty data class with no fields or methods.
 */
using EnhancedUI.EnhancedScroller;

public class DynamicBuyItemListData
{
}
