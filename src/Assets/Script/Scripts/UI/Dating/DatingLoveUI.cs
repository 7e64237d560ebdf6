/*
 * Tweens a heart's scale and position over the stored duration after the stored delay; SetSpeed
 * must run before SetShow, or both values stay at their default 0.
 */
using UnityEngine;

/// <summary>
/// 舊版約會結算的愛心: 從好感度條飛到畫面上
/// </summary>
public class DatingLoveUI : MonoBehaviour {

    public TouchEffect mouse;

    private float delay;
    private float duration;

    public void SetSpeed(float start, float end)
    {
        // start becomes the tween delay and end the duration, both in seconds.
        delay = start;
        duration = end;
    }

    public void SetShow(Vector3 scale, Vector3 position, DatingBarUI_Old bar)
    {
        TweenScale.Begin(gameObject, duration, scale).delay = delay;
        TweenPosition.Begin(gameObject, duration, position).delay = delay;
    }
}
