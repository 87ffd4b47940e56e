/*
 * Loads the scene whose build index is saved as currentlevel (default 1), using index 28 for any
 * saved value of 28 or more.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
        int savedLevel = PlayerPrefs.GetInt("currentlevel", 1);
        if (savedLevel < 28)
        {
            SceneManager.LoadScene(savedLevel);
        }
        else SceneManager.LoadScene(28);
	}
}
