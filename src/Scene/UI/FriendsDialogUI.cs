/*
 * Two-button dialog that forwards each button's click to its own handler with the dialog itself. A
 * button whose handler is unset does nothing.
 */
using UnityEngine;
using System;

public class FriendsDialogUI : MonoBehaviour
{
    public UILabel content;
    public UILabel PlayerName;
    public Action<FriendsDialogUI> OnLeftButtonClick;
    public Action<FriendsDialogUI> OnRightButtonClick;

    public void OnLeftButtonClickEvent()
    {
        if (OnLeftButtonClick != null)
        {
            OnLeftButtonClick(this);
        }
    }

    public void OnRightButtonClickEvent()
    {
        if (OnRightButtonClick != null) 
        {
            OnRightButtonClick(this);
        }
    }
}
