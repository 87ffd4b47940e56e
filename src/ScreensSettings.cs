using UnityEngine;

namespace MD
{
    /// <summary>
    /// Asset the UI manager refers to; it holds nothing of its own.
    /// </summary>
    public class ScreensSettings : ScriptableObject
    {
    }
}
