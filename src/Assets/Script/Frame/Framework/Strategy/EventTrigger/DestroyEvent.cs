/*
 * Dialog event that destroys the dialog object given at construction when it is triggered.
 */
using UnityEngine;

public class DestroyEvent : IDialogEventStategy
{
    private GameObject Dialog ;
    public DestroyEvent(GameObject dialog)
    {
        this.Dialog = dialog ;
    }

    public void EventTrigger()
    {
        GameObject.Destroy(Dialog.gameObject) ;
    }
}
