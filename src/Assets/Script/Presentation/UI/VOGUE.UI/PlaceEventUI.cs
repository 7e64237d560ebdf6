/*
 * Shows a clickable place entry with a title and background, and passes the stored place ID to
 * OnClick only while the entry is open.
 */
using UnityEngine;
using Assets.Script.DataAccess.DataStruct;
using System;

public class PlaceEventUI : MonoBehaviour {

    private int PlaceID;
    public UILabel Title;
    public UISprite Background;
    public Action<int> OnClick;
    private bool IsOpened = true;

    public void SetPlaceID(int id)
    {
        PlaceID = id;
    }

    public void SetTitle(string title)
    {
        Title.text = title;
    }

    public void SetBackground(bool show, string spritename)
    {
        Title.enabled = show;
        // Hiding the entry also stops OnClickEvent from firing, and the old background sprite
        // stays when hidden.
        IsOpened = show;
        if (show == true)
        {
            Background.spriteName = spritename;
        }
    }

    public void OnClickEvent()
    {
        if (OnClick != null && IsOpened)
        {
            OnClick(PlaceID);
        }
    }
}
