/*
 * Holds a runtime Transform to follow; no methods use it here.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class TransformFollower : MonoBehaviour {
	public Transform RuntimeFollowingTransform;
}
