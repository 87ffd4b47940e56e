using UnityEngine;

namespace MD
{
    /// <summary>
    /// Asset the VIP reminder refers to; it holds nothing of its own.
    /// </summary>
    public class IAPSettings : ScriptableObject
    {
    }
}
