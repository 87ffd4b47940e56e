/*
 * A MonoBehaviour that only stores editor-set references to a product template, a content area,
 * three buttons and a version label.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPDemo : MonoBehaviour
{
	public GameObject productUITemplate;
	public RectTransform contentRect;
	public Button restoreButton;
	public Button loginButton;
	public Button validateButton;
	public Text versionText;
}
