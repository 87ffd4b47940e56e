/*
 * An empty class in SRDebugger.Util with no fields or methods.
 */
using Debug = UnityEngine.Debug;

namespace SRDebugger.Util
{
public class SRDebugUtil
{
}
}
