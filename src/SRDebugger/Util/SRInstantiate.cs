/*
 * An empty class in SRDebugger.Util declaring no fields, properties or methods.
 */
using SRF;
using UnityEngine;
using Object = UnityEngine.Object;

namespace SRDebugger.Util
{
public class SRInstantiate
{
}
}
