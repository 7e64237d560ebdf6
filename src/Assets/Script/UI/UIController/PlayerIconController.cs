/*
 * Lets the player pick a profile icon. PlayerIconController collects every PlayerIconUI under its
 * object and gives each controller an icon data entry and a click handler, outlining the first
 * one. Clicking an icon runs that handler, which moves the outline from the previous icon to the
 * clicked one. It then dresses the preview with the icon's face and hair ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Script.DataAccess.DataStruct;

public class PlayerIconUIController
{
    public PlayerIconUIController(PlayerIconUI displayer)
    {
        this.PlayerIconUI = displayer;
    }

    /// <summary>
    /// Gets or sets the player icon data.
    /// </summary>
    /// <value>The player icon data.</value>
    public PlayerIconData PlayerIconData
    {
        get;
        set;
    }

    private PlayerIconUI PlayerIconUI;

    /// <summary>
    /// Finalizes an instance of the <see cref="PlayerIconUIController"/> class.
    /// </summary>
    ~PlayerIconUIController()
    {
        this.PlayerIconUI = null;
    }

    public void SetOutLineEnable(bool show)
    {
        this.PlayerIconUI.SetOutLineEnable(show);
    }

    public Action<PlayerIconUIController> ClickEvent;

    /// <summary>
    /// Raises the click event.
    /// </summary>
    public void OnClickEvent()
    {
        // The click handler runs before dressing, so the outline moves first.
        if (ClickEvent != null)
        {
            ClickEvent(this);
        }

        // The face id and hair id go to AddCloth together in one list, face first.
        List<int> change = new List<int>();
        change.Add(PlayerIconData.FaceID);
        change.Add(PlayerIconData.HairID);

        this.PlayerIconUI.DressClothUI.AddCloth(change);
    }
}

public class PlayerIconController : MonoBehaviour
{
    // Use this for initialization
    private void Awake()
    {
        // The empty list is replaced straight away by the components found among the children.
        PlayerIconUIList = new List<PlayerIconUI>();
        PlayerIconUIList = gameObject.GetComponentsInChildren<PlayerIconUI>().ToList();
    }

    private void Start()
    {
        SetPlayerIconUIControllerData();
    }

    private void OnDestroy()
    {
        PlayerIconUIList = null;
        CurrentPlayerIcon = null;
    }

    /// <summary>
    /// Sets the player icon UIcontroller data.
    /// </summary>
    private void SetPlayerIconUIControllerData()
    {
        PlayerIconDAO playerIconDao = DAOFactory.GetDAO(DAOType.PlayerIcon) as PlayerIconDAO;

        List<PlayerIconData> list = playerIconDao.FindPlayerIconDataList();

        int index = 0;
        // With no data, no controller receives data or a click handler, and nothing is outlined.
        if (list.Count != 0)
        {
            foreach (PlayerIconUI displayer in PlayerIconUIList)
            {
                // Clamping reuses the last entry when there are more icons than entries. For
                // example, 5 icons with 3 entries get entries 0, 1, 2, 2, 2, and only the first is
                // outlined.
                index = Math.Min(index, list.Count - 1);

                displayer.Controller.PlayerIconData = list[index];
                displayer.Controller.ClickEvent = SetOutLineEnable;

                if (index == 0)
                {
                    SetOutLineEnable(displayer.Controller);
                }
                index++;
            }
        }
    }

    public void SetOutLineEnable(PlayerIconUIController controller)
    {
        // Only one icon is outlined at a time, tracked by CurrentPlayerIcon.
        if (CurrentPlayerIcon != null)
        {
            CurrentPlayerIcon.SetOutLineEnable(false);
        }

        controller.SetOutLineEnable(true);
        CurrentPlayerIcon = controller;
    }

    public PlayerIconUIController CurrentPlayerIcon
    {
        get;
        set;
    }

    private List<PlayerIconUI> PlayerIconUIList;
}
