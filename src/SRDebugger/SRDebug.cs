/*
 * Declares an empty plain class in the SRDebugger namespace, without members.
 */
using UnityEngine;

namespace SRDebugger
{
public class SRDebug
{
}
}
