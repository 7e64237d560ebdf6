/*
 * Starts vibration with a two-value timing pattern whenever the object is enabled and cancels it
 * when disabled.
 */
using UnityEngine;

public class PhoneShakeEffect : MonoBehaviour
{
    public long[] timing;
    void OnEnable()
    {
        timing = new long[]{500,1000};
        NativePlugins.Vibration.Vibrate(timing, 0);
    }
    void OnDisable()
    {
        NativePlugins.Vibration.Cancel();
    }
}
