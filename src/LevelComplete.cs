/*
 * On Start, raises WorldControl's current level by one and saves it under "currentlevel".
 * loadNextScene then reloads the active scene, where WorldControl's Awake reads that saved level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class LevelComplete : MonoBehaviour {
    public static LevelComplete instance;

    private WorldControl worldControl;

    private void Awake()
    {
        instance = this;
		worldControl = FindObjectOfType<WorldControl>();

    }
    void Start () {
		worldControl.currentLevel++;
		PlayerPrefs.SetInt("currentlevel",worldControl.currentLevel);
	}
	public void loadNextScene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
