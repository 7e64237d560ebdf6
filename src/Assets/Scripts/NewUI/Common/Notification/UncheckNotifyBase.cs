/*
 * Base for badges. A subclass counts unchecked items, and Notifier is shown only when that count
 * is above zero, checked in Start and on each UpdateNotifier call.
 */
using UnityEngine;

/// <summary>
/// 未檢查內容的提示: 有未檢查的內容時顯示標記
/// </summary>
public abstract class UncheckNotifyBase : MonoBehaviour
{
    public GameObject Notifier;

    public abstract int UncheckStatistic();

    protected virtual void Start()
    {
        UpdateNotifier();
    }

    public void UpdateNotifier()
    {
        Notifier.SetActive(UncheckStatistic() > 0);
    }
}
