/*
 * Bridges the game to Android ad and payment calls. A lazily created singleton on a persistent
 * object named sdkManager uses a static handle to the current Unity activity, and each ad method
 * calls a static Java method through it, swallowing any exception. InitSDK runs on load to create
 * the singleton and fetch the activity. A video or pay request stores a callback, which the
 * matching public string-argument method runs when it is called.
 */
using System;
using UnityEngine;

public class SDKManager : MonoBehaviour
{
    private static SDKManager instance;

    private static object _lock = new object();

    bool IsShowBanner = true;

    public static SDKManager Instance
    {
        get
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        // An existing object named sdkManager is reused; if it lacks this
                        // component, instance stays null and the lookup repeats on the next
                        // access.
                        var managerObject = GameObject.Find("sdkManager");
                        if (managerObject == null)
                        {
                            managerObject = new GameObject("sdkManager");
                            instance = managerObject.AddComponent<SDKManager>();
                            // Only an object created here is kept across scene loads.
                            DontDestroyOnLoad(managerObject);
                        }
                        else
                            instance = managerObject.GetComponent<SDKManager>();
                    }
                }
            }
            return instance;
        }
    }

    protected static AndroidJavaObject ao;

    [RuntimeInitializeOnLoadMethod]
    static void InitSDK()
    {
        Debug.Log("初始化SDK成功");
        // Reading Instance forces the singleton to exist before the activity is fetched.
        if (Instance == null) { }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            ao = jc.GetStatic<AndroidJavaObject>("currentActivity");
        }
    }

    public void LateUpdate()
    {
        // The Android back button arrives as Escape.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            try
            {
                ao.CallStatic("exitMyGame");
            }
            catch (Exception ex)
            {
            }
        }
        // While the banner is meant to be hidden, the hide call is re-sent every frame.
        if (!IsShowBanner)
            Banner(false);
    }

    private System.Action VideoAction;
    public void VideoCallBack(string msg)
    {
        if (VideoAction != null)
        {
            Debug.Log("VIVOTAG 视频播放完成回调");
            VideoAction();
        }
    }
    private System.Action PayAction;
    public void PayCallBack(string msg)
    {
        if (PayAction != null)
        {
            PayAction();
        }
    }
    public void QuitCallBack(string msg)
    {
        Application.Quit(); // 退出
    }
    public void Banner(bool active)
    {
        // The state is recorded before the call, so it changes even when the Java call fails.
        IsShowBanner = active;

        try
        {
            ao.CallStatic("showBannerAd", active); //isVisible参数为Boolean类型，也就是true or false
        }
        catch (Exception ex)
        {
        }
    }
    //插页
    public void Inter()
    {
        try
        {
            ao.CallStatic("showInterAd");
        }
        catch (Exception ex)
        {
        }
    }

    bool showNative = false;

    //原生
    public void Native(int index = 1)  //原生 上下 Index == 1
    {
        // Shows only on every second call: the first call just flips showNative to true, and the
        // second shows and flips it back.
        if (showNative)
        {
            try
            {

                ao.CallStatic("showNativeAd", index);
            }
            catch (Exception ex)
            {
            }
        }
        showNative = !showNative;
    }

    //视频
    public void Video(System.Action action)
    {
        VideoAction = null;
        // The action stays stored after it runs, so a repeated callback runs it again until Video
        // is called with a new one.
        VideoAction = action;
        try
        {
            ao.CallStatic("showVideoAd");
        }
        catch (Exception ex)
        {
        }
    }

    public void Pay(System.Action action)
    {
        // Payment reuses the video flow, so its action completes through VideoCallBack; PayAction
        // is never assigned in this class.
        Video(action);
    }

    public void toastText(object str)
    {
        AndroidJavaObject currentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaClass Toast = new AndroidJavaClass("android.widget.Toast");
        AndroidJavaObject context = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
        AndroidJavaRunnable r = delegate ()
        {
            AndroidJavaObject javaString = new AndroidJavaObject("java.lang.String", str.ToString());
            Toast.CallStatic<AndroidJavaObject>("makeText", context, javaString, Toast.GetStatic<int>("LENGTH_SHORT")).Call("show");
        };
        // Android widgets must be created on the UI thread, so the toast is posted through
        // runOnUiThread.
        currentActivity.Call("runOnUiThread", r);
    }
}
