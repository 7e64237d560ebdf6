/*
 * Toggle that flips OnOrOff and runs onCloseCode when turning off or onOpenCode when turning on.
 * Switch does nothing after OnLock until UnLock is called.
 */
using UnityEngine;
using System.Collections.Generic;

public class SwitchController : MonoBehaviour
{
    //開啟或關閉
    public bool OnOrOff;
    private bool Lock;
    public List<EventDelegate> onOpenCode = new List<EventDelegate>();
    public List<EventDelegate> onCloseCode = new List<EventDelegate>();

    public void UnLock()
    {
       Lock = false;
    }

    public void OnLock()
    {
        Lock = true;
    }


    //切換開關
    public void Switch()
    {
        if(!Lock)
        {
            // The flag changes before the delegates run, so they see the new state.
            if (OnOrOff)
            {
                //關
                OnOrOff = false;
                EventDelegate.Execute(onCloseCode);
            }
            else
            {
                //開
                OnOrOff = true;
                EventDelegate.Execute(onOpenCode);
            }
        }
    }
}
