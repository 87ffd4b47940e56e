using UnityEngine;

/// <summary>
/// Menu button hides the menu and shows the in-game UI.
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
    }
}
