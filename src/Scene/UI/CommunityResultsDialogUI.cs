/*
 * Forwards the dialog's button click to OnButtonClick with itself, doing nothing when no handler
 * is set.
 */
using UnityEngine;
using System;

public class CommunityResultsDialogUI : MonoBehaviour
{
    public UILabel title;
    public UILabel content;
    public Action<CommunityResultsDialogUI> OnButtonClick;

    public void OnButtonClickEvent()
    {
        if (OnButtonClick != null)
        {
            OnButtonClick(this);
        }
    }
}
