/*
 * Empty MonoBehaviour base class from which AndroidTenjin and DebugTenjin derive.
 */
using Neptune.Tools;

using UnityEngine;

using Random = UnityEngine.Random;
public class BaseTenjin : MonoBehaviour{

}
