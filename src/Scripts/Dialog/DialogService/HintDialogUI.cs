using UnityEngine;

/// <summary>
/// 提示對話框: 可在指定秒數後自動關閉
/// </summary>
public class HintDialogUI : MonoBehaviour
{
    public void SetAutoDestroy(float duration)
    {
        Destroy(gameObject, duration);
    }
}
