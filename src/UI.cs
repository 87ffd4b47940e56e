/*
 * Keeps a static instance set in Awake and references to the menu, in-game, level-complete and
 * level-fail panel objects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UI : MonoBehaviour
{
    public static UI instance;
    public GameObject menu;
    public GameObject inGame;
    public GameObject levelComplete;
    public GameObject levelFail;

    private void Awake()
    {
        instance = this;
    }

}
