/*
 * A debugging helper. Start makes its Button load the scene named like its GameObject and swallows
 * any exception, such as a missing Button. Each LateUpdate closes the Window_Main window through
 * the FUI controller. A context-menu command appends the scene name and the main camera's follow
 * offset y to a fixed local text file, and a message is logged when its renderer becomes visible.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class test : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        try
        {
            GetComponent<Button>().onClick.AddListener(delegate
            {
                SceneManager.LoadScene(this.gameObject.name);
            });
        }

        catch (System.Exception)
        {

        }
    }
    void LateUpdate()
    {
        FUI.FUISingleton<FUI.FUIWindowCtrl>.Instance.CloseWindow("Window_Main");
    }
    [ContextMenu("设置")]
    private void AppendCameraOffsetToNotes()
    {
       float cameraHeight = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraFollow>().offset.y;
        string notesPath = "F:\\切图(4)\\1.txt";
        // Example: scene Level3 with offset y 4.5 appends a new line reading Level3:4.5 to the
        // existing text.
        string notes =System.IO.File.ReadAllText(notesPath)+"\r\n"+ SceneManager.GetActiveScene().name+":"+ cameraHeight;
        System.IO.File.WriteAllText(notesPath, notes);
      
       


    }
  public void OnBecameVisible()
    {
        Debug.Log("我进入摄像机范围了");
    }
}
