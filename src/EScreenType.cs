namespace MD
{
    /// <summary>
    /// Kind of a window; no value is named by the scripts.
    /// </summary>
    public enum EScreenType
    {
    }
}
