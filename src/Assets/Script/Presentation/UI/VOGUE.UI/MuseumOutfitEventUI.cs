/*
 * Shows one mission entry's title, contents and background, and passes its mission ID to OnClick
 * when clicked while open.
 */
using UnityEngine;
using Assets.Script.DataAccess.DataStruct;
using System;

public class MuseumOutfitEventUI : MonoBehaviour {

    private int MissionID;
    public UILabel Title;
    public UILabel Contents;
    public UISprite Background;
    public Action<int> OnClick;
    /// <summary>
    /// Starts true, so clicks go through until SetBackground is called with show false.
    /// </summary>
    private bool IsOpened = true;

    public void SetMissionID(int id)
    {
        MissionID = id;
    }

    public void SetTitle(string title)
    {
        Title.text = title;
    }
    public void SetContents(string contents)
    {
        Contents.text = contents;
    }

    public void SetBackground(bool show, string spritename)
    {
        Title.enabled = show;
        IsOpened = show;
        // When hidden, the previous sprite stays in place.
        if (show == true)
        {
            Background.spriteName = spritename;
        }
    }

    public void OnClickEvent()
    {
        // Does nothing when no handler is assigned or the entry is closed.
        if (OnClick != null && IsOpened)
        {
            OnClick(MissionID);
        }
    }
}
