/// <summary>
/// Kind of purchase; no value is named by the scripts.
/// </summary>
public enum EBuyItemType
{
}
