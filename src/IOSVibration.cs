/*
 * Implements IViration for iOS and declares native functions from the app binary. The Vibrate
 * overloads return early when the static IsActive flag is off, and the timed overload forwards to
 * the parameterless one. HasVibrator always reports false.
 */
using UnityEngine;
using System.Runtime.InteropServices;

/*
 * 震動 s
 */
public class IOSVibration : IViration
{

    [DllImport("__Internal")]
    private static extern void PlayVibrate();

    [DllImport("__Internal")]
    private static extern void PlayCustomVibrate(float delayTime);

    [DllImport("__Internal")]
    private static extern bool HasIOSVibrator();

    [DllImport("__Internal")]
    private static extern void CloseVibrate();

	public static bool IsActive = true;

    public void Vibrate()
    {
		if(!IsActive)return;
    }

    public void Vibrate(long milliseconds)
    {
		if(!IsActive)return;
		Vibrate();
    }

    public void Vibrate(long[] pattern, int repeat = -1)
    {
		if(!IsActive)return;
    }
    public bool HasVibrator()
    {
		return false;
    }
    public void Cancel()
    {
    }
}
