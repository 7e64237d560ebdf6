/*
 * Implements IViration on Android by forwarding each call to a Java object built with the current
 * Unity activity. The static initializers get that activity from UnityPlayer when the type is
 * first used. The static IsActive flag is shared by all instances and silences the three Vibrate
 * overloads, but not HasVibrator or Cancel.
 */
using UnityEngine;

public class AndroidVibration : IViration
{
    public static bool IsActive = true;
    public static AndroidJavaClass unityActivityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    public static AndroidJavaObject activityObj = unityActivityClass.GetStatic<AndroidJavaObject>("currentActivity");
    public static AndroidJavaObject vibrationActivityClass = new AndroidJavaObject("com.wind.androideffects.vibration.Vibration", activityObj);

    public void Vibrate()
    {
		if(!IsActive)return;
        vibrationActivityClass.Call("vibrate");
    }

    public void Vibrate(long milliseconds)
    {
		if(!IsActive)return;
        vibrationActivityClass.Call("vibrate", milliseconds);
    }

    /// <summary>
    /// Both the pattern and repeat, which defaults to -1, go unchanged to the Java vibrate method.
    /// </summary>
    public void Vibrate(long[] pattern, int repeat = -1)
    {
		if(!IsActive)return;
        vibrationActivityClass.Call("vibrate", pattern, repeat);
    }

    public bool HasVibrator()
    {
        bool result = false;
        result = vibrationActivityClass.Call<bool>("hasVibrator");
        return result;
    }

    public void Cancel()
    {
        vibrationActivityClass.Call("cancel");
    }
}
