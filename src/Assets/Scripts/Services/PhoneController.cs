using UnityEngine;
using System;

public class PhoneController : MonoBehaviour
{
    public UIScrollBar phoneBar;
    public GameObject phone;
    public GameObject phoneBarLabel;
    public UITexture photo;
    public UILabel CharacterLabel;
    public Action onFinished;

    /// <summary>
    /// Releasing below 0.8 snaps the bar back to 0 and shows the hint. Otherwise the bar snaps to
    /// 1, onFinished runs, and then the phone object is destroyed; onFinished must be set
    /// beforehand, and PhoneService assigns it.
    /// </summary>
    public void ConfirmBarValure()
    {
        //如果拉桿小於0.8 則會失敗 回復拉桿 & 啟動提示text
        if (phoneBar.value < 0.8f)
        {
            phoneBarLabel.SetActive(true);
            phoneBar.value = 0;
        }
        else
        {
            phoneBar.value = 1;
            onFinished();
            Destroy(phone);
        }
    }

    public void BarPressEvent()
    {
        phoneBarLabel.SetActive(false);
    }

    void OnDestroy()
    {
        phoneBar = null;
        phone = null;
        phoneBarLabel = null;
    }

}
