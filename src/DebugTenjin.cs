/*
 * Empty subclass of BaseTenjin adding no fields or methods.
 */
using Neptune.Tools;
using UnityEngine;

using Random = UnityEngine.Random;
public class DebugTenjin : BaseTenjin
{
}
