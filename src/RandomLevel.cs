/// <summary>
/// One random level: the indexes of its rooms in RandomRooms, in the order they are laid.
/// </summary>
[System.Serializable]
public class RandomLevel
{
    public int[] roomsIndexes;
}
