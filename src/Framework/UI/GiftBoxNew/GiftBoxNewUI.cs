/*
 * Restarts the fade-out tween from its beginning and calls onFadeOutFinish when it ends. That
 * callback must not be null.
 */
using System;
using UnityEngine;

/// <summary>
/// 禮物盒: 打開後淡出, 淡出結束時通知
/// </summary>
public class GiftBoxNewUI : MonoBehaviour
{
    public TweenAlpha fadeOut;

    public void Init(Action onFadeOutFinish)
    {
        fadeOut.SetOnFinished(delegate { onFadeOutFinish(); });
        fadeOut.ResetToBeginning();
        fadeOut.PlayForward();
    }
}
