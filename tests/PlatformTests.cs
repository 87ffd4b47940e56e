/*
 * Checks the Android bridge SDKManager and the editor helpers. The host records each Java call as
 * a string in Host.AndroidCalls. The phone's answers are simulated by SendMessage to callbacks on
 * the "sdkManager" object, which run the action stored by Video or Pay, or request a quit. The
 * other tests cover the behaviours test and test2 and a menu method that writes to a notes file.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityHost;
using Xunit;

/// <summary>
/// The Android bridge and the editor tools.
/// </summary>
public class PlatformTests
{
    [Fact]
    public void AndroidBridgeShowsAdsAndRunsTheVideosActionOnThePhonesAnswer()
    {
        Play.Start();
        Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity", Host.AndroidCalls);
        var manager = GameObject.Find("sdkManager");
        Assert.Same(SDKManager.Instance, manager.GetComponent<SDKManager>());

        var sdk = SDKManager.Instance;
        Host.AndroidCalls.Clear();
        sdk.Banner(true);
        sdk.Inter();
        sdk.Native();
        // Native() with no argument records no call, while Native(2) forwards its number.
        sdk.Native(2);
        bool rewarded = false, paid = false;
        sdk.Video(() => rewarded = true);
        Assert.False(rewarded);
        // Video and Pay both call showVideoAd, and each runs its action only when VideoCallBack
        // arrives.
        manager.SendMessage("VideoCallBack", "done");
        Assert.True(rewarded);
        sdk.Pay(() => paid = true);
        manager.SendMessage("VideoCallBack", "done");
        Assert.True(paid);
        Assert.Equal(new[] { "currentActivity.showBannerAd(True)", "currentActivity.showInterAd()", "currentActivity.showNativeAd(2)",
            "currentActivity.showVideoAd()", "currentActivity.showVideoAd()" }, Host.AndroidCalls);

        sdk.Banner(false);
        Host.AndroidCalls.Clear();
        Play.Frames(2);
        // After Banner(false), the call is repeated once per frame, so two frames give two calls.
        Assert.Equal(new[] { "currentActivity.showBannerAd(False)", "currentActivity.showBannerAd(False)" }, Host.AndroidCalls);
    }

    [Fact]
    public void AndroidBackButtonAsksThePhoneToExitAndItsAnswerQuits()
    {
        Play.Start();
        Host.AndroidCalls.Clear();
        Play.Tap(KeyCode.Escape);
        // Escape does nothing off Android. On Android it asks the phone to exit, and the
        // QuitCallBack answer requests a quit.
        Assert.Empty(Host.AndroidCalls);
        Host.Platform = RuntimePlatform.Android;
        Play.Tap(KeyCode.Escape);
        Assert.Equal(new[] { "currentActivity.exitMyGame()" }, Host.AndroidCalls);
        GameObject.Find("sdkManager").SendMessage("QuitCallBack", "");
        Assert.True(Host.QuitRequested);

        Host.AndroidCalls.Clear();
        SDKManager.Instance.toastText("Saved");
        // toastText builds its toast inside a runnable posted to the UI thread, so the string,
        // duration, makeText and show calls follow runOnUiThread in the log.
        var ui = Host.AndroidCalls.IndexOf("currentActivity.runOnUiThread(runnable)");
        Assert.Equal(new[] { "java.lang.String.new(Saved)", "android.widget.Toast.LENGTH_SHORT",
            "android.widget.Toast.makeText(getApplicationContext, java.lang.String, 0)", "makeText.show()" }, Host.AndroidCalls.Skip(ui + 1));
    }

    [Fact]
    public void SceneButtonLoadsTheSceneNamedAfterItAndClosesTheMainWindow()
    {
        Play.Start();
        var window = new GameObject("Window_Main");
        var button = new GameObject("Level 3");
        button.AddComponent<Button>();
        button.AddComponent<test>();
        Play.Frames(1);
        // The button's behaviour hides Window_Main within its first frame. On click it loads the
        // scene that has the button's own name.
        Assert.False(window.activeSelf);
        button.GetComponent<Button>().onClick.Invoke();
        Play.Frames(1);
        Assert.Equal("Level 3", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void EditorMenuAppendsTheScenesCameraHeightToItsNotes()
    {
        const string notes = "F:\\切图(4)\\1.txt";
        Play.Start(4);
        // The behaviour writes to this fixed path, so the test creates the file first and deletes
        // it afterwards.
        File.WriteAllText(notes, "notes");
        try
        {
            new GameObject("Tools").AddComponent<test>().SendMessage("AppendCameraOffsetToNotes");
            // The appended text is a CRLF, the scene name, a colon and the camera height.
            Assert.Equal("notes\r\nLevel 3:2.9", File.ReadAllText(notes));
        }
        finally
        {
            File.Delete(notes);
        }
    }

    [Fact]
    public void EditorMarkersGiveEachPointOneRedVerticalLine()
    {
        Play.Start();
        var point = new GameObject("A") { tag = "Point" };
        point.transform.position = new Vector3(3, 1, 0);
        var other = new GameObject("B") { tag = "Point" };
        new GameObject("Markers").AddComponent<test2>();
        Play.Frames(2);
        point.SendMessage("OnDrawGizmos");
        other.SendMessage("OnDrawGizmos");
        // Each Point-tagged object draws one red line from 10 above to 10 below itself, so (3, 1,
        // 0) gives (3, 11, 0) to (3, -9, 0).
        Assert.Equal(2, Host.GizmoLines.Count);
        Assert.Equal((new Vector3(3, 11, 0), new Vector3(3, -9, 0), Color.red), Host.GizmoLines[0]);
    }
}
