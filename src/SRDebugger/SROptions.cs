/*
 * An empty class in the SRDebugger namespace; its imports are not used by any member.
 */
using System;
using SRDebugger.Internal;
using SRF;
using UnityEngine;
using UnityEngine.EventSystems;
using Object = UnityEngine.Object;

namespace SRDebugger
{
public class SROptions
{
}
}
