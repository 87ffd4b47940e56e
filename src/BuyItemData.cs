/// <summary>
/// Serializable purchase item: in-game id, per-store product ids, consumable and subscription
/// flags, description.
/// </summary>
[System.Serializable]
public class BuyItemData
{
    public EBuyItemType buyItemType;
    
    public string ingameID;
    
    public string androidId;
    
    public string iosId;

    public bool isConsumable;

    public bool isSubscription;

    public string description;
}
