/// <summary>
/// Kind of bottle; no value is named by the scripts.
/// </summary>
public enum EBottleType
{
}
