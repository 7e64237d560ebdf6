/*
 * Implements ITakePhoto on Android by calling a static launchActivity method on a Java plugin
 * class, passing an action name and a fixed second argument. The static fields look up the current
 * Unity activity through UnityPlayer when the type is first initialized.
 */
using UnityEngine;

public class AndroidPhoto : ITakePhoto {

	public static AndroidJavaClass unityActivityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    public static AndroidJavaObject activityObj = unityActivityClass.GetStatic<AndroidJavaObject>("currentActivity");
    public static AndroidJavaObject vibrationActivityClass = new AndroidJavaObject("com.wind.androideffects.vibration.Vibration", activityObj);

    public static AndroidJavaClass photoObj = new AndroidJavaClass("tw.androidplugin.com.androidplugin.MyMainActivity");

    public void TakePhoto(string path)
    {
		// The two methods differ only in the action string they pass, takePhoto here and takeSave
		// below.
		photoObj.CallStatic("launchActivity","takePhoto","head");
    }

    public void TakeAlbum(string path)
    {
		photoObj.CallStatic("launchActivity","takeSave","head");
    }

}
