using UnityEngine;
#if UNITY_ANDROID || UNITY_IPHONE || UNITY_IOS
using TenjinSDK;
#endif
public class TenjinApp : MonoBehaviour {

	[SerializeField]
	string ApiKey;
}
