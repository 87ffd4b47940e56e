/*
 * Data for one shop list cell: the bottle group it shows.
 */
using EnhancedUI.EnhancedScroller;

public class DynamicBuyGroupListData
{
    public EBottleGroupType bottleGroupType;
}
