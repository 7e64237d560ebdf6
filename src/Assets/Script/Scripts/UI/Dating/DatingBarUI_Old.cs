/*
 * Old dating result bar: SetData stores the heart count times step and the finish callback, and
 * PlayNow clears isPlay and runs that callback at once.
 */
using UnityEngine;
using System;

/// <summary>
/// 舊版約會結算的好感度條: 加入愛心數後播放, 播完通知
/// </summary>
public class DatingBarUI_Old : MonoBehaviour {

    public bool isPlay;

    private int loveCount;
    private Action onFinished;

    public void SetData(int loveCount, int step, Action onFinished)
    {
        // Example: 3 hearts at step 2 store 6.
        this.loveCount = loveCount * step;
        this.onFinished = onFinished;
    }

    public void PlayNow()
    {
        isPlay = false;
        if (onFinished != null)
            onFinished();
    }
}
