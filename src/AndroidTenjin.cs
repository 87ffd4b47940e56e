using System;

using UnityEngine;
using UnityEngine.Purchasing;
using Object = UnityEngine.Object;
#if UNITY_ANDROID
public class AndroidTenjin : BaseTenjin {

}
#endif
