/*
 * Declares an empty SRDebugger.Util class that has no members at all.
 */
using SRF;

namespace SRDebugger.Util
{
public class SRFileUtil
{
}
}
