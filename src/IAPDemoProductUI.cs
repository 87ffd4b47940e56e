using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds a collection of references to UI elements.
/// </summary>
public class IAPDemoProductUI : MonoBehaviour
{
	public Button purchaseButton;
	public Button receiptButton;
	public Text titleText;
	public Text descriptionText;
	public Text priceText;
	public Text statusText;

}
