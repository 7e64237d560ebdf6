/*
 * Guide step built around a slider that starts vibrating on Start. On release below 0.8 it snaps
 * to zero and shows its label again; from 0.8 up it snaps to one, cancels the vibration, links the
 * next step and destroys itself.
 */
using UnityEngine;

public class PhoneGuideController : BeginnerGuideLink
{
    public UIScrollBar phoneBar;
    public GameObject phoneBarLabel;

    private void Start()
    {
        long[] vibration = { 500, 1000 };
        NativePlugins.Vibration.Vibrate(vibration, 0);
    }

    public void PressButton()
    {
        phoneBarLabel.SetActive(false);
    }

    public void ResleaseButton()
    {
        if(phoneBar.value < 0.8f)
        {
            phoneBarLabel.SetActive(true);
            phoneBar.value = 0;
        }
        else
        {
            phoneBar.value = 1;
            DragOnFinish();
        }
    }

    private void DragOnFinish()
    {
        NativePlugins.Vibration.Cancel();

        LinkNextOne();
        Destroy(gameObject);
    }
}
