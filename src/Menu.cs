using UnityEngine;

/// <summary>
/// Menu button hides the menu, shows the in-game UI and lets the bottle play.
/// </summary>
public class Menu : MonoBehaviour {
    public static Menu instance;

    private void Awake()
    {
        instance = this;
    }
    public void MenuButtonClicked()
    {
        UI.instance.menu.SetActive(false);
        UI.instance.inGame.SetActive(true);
        BottleControl.Instance.enabled = true;
    }
}
