/*
 * Destroys its own GameObject showTime seconds after Start, then runs OnDestroyEvent, which also
 * fires if the object is destroyed earlier by other means.
 */
using System;
using UnityEngine;

/// <summary>
/// 自動關閉的對話框: 顯示一段時間後自行關閉
/// </summary>
public class AutoShutDownDialog : MonoBehaviour
{
    public UILabel Title;
    public UILabel Content;

    /// <summary>
    /// Seconds; read once in Start, so later changes do not reschedule.
    /// </summary>
    public float showTime = 2f;

    public Action OnDestroyEvent;

    void Start()
    {
        Destroy(gameObject, showTime);
    }

    void OnDestroy()
    {
        if (OnDestroyEvent != null)
        {
            OnDestroyEvent();
        }
    }
}
