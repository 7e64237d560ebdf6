using System;
using UnityEngine;

/// <summary>
/// 粒子特效: 播放 Duration 秒後通知 OnFinish 並移除特效
/// </summary>
public class ParticleEvent : MonoBehaviour
{
    public float Duration = 1f;
    public Action OnFinish;

    void Start()
    {
        Invoke("Finish", Duration);
    }

    private void Finish()
    {
        if (OnFinish != null)
            OnFinish();
        Destroy(gameObject);
    }
}
