/*
 * Keeps a static instance and offers SameScene, which reloads the active scene without touching
 * the saved level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class LevelFail : MonoBehaviour {
    public static LevelFail instance;

    private void Awake()
    {
        instance = this;
    }
    void Start () {
        
	}
	public void SameScene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
