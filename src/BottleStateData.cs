/// <summary>
/// Serializable per-bottle record: type, unlock flag and a count of ads shown.
/// </summary>
[System.Serializable]
public class BottleStateData
{
    public EBottleType bottleType;

    public bool isUnlocked;
    
    public int adsShowed;
}
