/*
 * An empty MonoBehaviour with no fields or methods; its imports go unused.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using SimpleJSON;

public class TextUrl : MonoBehaviour {
}
