using UnityEngine;

/// <summary>
/// 靜態資料下載畫面: 下載器與進度條
/// </summary>
public class BundleVersionUI : MonoBehaviour
{
    public FileLoader FileLoader;
    public UISlider LoadingBar;
}
