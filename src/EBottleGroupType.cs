/// <summary>
/// Group of bottles in the shop; no value is named by the scripts.
/// </summary>
public enum EBottleGroupType
{
}
