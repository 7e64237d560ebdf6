/*
 * Shows one loading overlay built from a prefab on first use: Enable creates or reuses the
 * instance held in a static field and toggles its background and spinner, and Disable destroys it
 * and clears the field so the next Enable builds a new one.
 */
using UnityEngine;

/// <summary>
/// 載入中的畫面: 背景遮罩與轉圈動畫
/// </summary>
public class LoadingView : MonoBehaviour
{
    public GameObject background;
    public GameObject loadingAnimation;

    private static LoadingView ins;

    public static void Enable(bool showBackground, bool showAnimation)
    {
        if (ins == null)
        {
            GameObject obj = Instantiate(Resources.Load(GlobalResourcesPath.UIPrefab + "LoadingView")) as GameObject;
            obj.name = "LoadingView";
            ins = obj.GetComponent<LoadingView>();
        }
        ins.background.SetActive(showBackground);
        ins.loadingAnimation.SetActive(showAnimation);
    }

    // 網頁關閉時裝置回呼 (WebViewTool 的 "LoadingView", "OnClickClose")
    public void OnClickClose()
    {
        Disable();
    }

    public static void Disable()
    {
        if (ins != null)
        {
            Destroy(ins.gameObject);
        }
        // Cleared even when already null, so a second Disable does nothing.
        ins = null;
    }
}
