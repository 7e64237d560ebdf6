/*
 * Museum hub screen. Awake builds the controller and asks RequestRankMenuService for last week's
 * winner, and LastWeekUI uses that result to set up the StartModel card. Each navigation button
 * hides this object and hands off to the controller. Calendar and story push a return strategy
 * that shows the hub again. The previous-winners view raises MenuCamera's depth, and onFinish
 * lowers it again. Exit goes to ExitEvent if set, otherwise to the controller.
 */
using UnityEngine;
using System;
using Assets.Script.DataAccess.DataStruct;

public class MuseumUI : MonoBehaviour
{
    public UISprite lastWeek;
    public GameObject panel;
    public GameObject story;
    public GameObject calendar;
    public GameObject previous;
    public VoguePlayerData Data;
    public LastWinnerUI StartModel;
    public MuseumUIController UIController;
    public Action ExitEvent;
    private VogueDAO vogueDAO;

    private void Awake()
    {
        vogueDAO = (VogueDAO)DAOFactory.GetDAO(DAOType.Vogue);

        UIController = new MuseumUIController(this);
        RequestRankMenuService service = new RequestRankMenuService(null);
        // Runs asynchronously through the callback; Data stays null until LastWeekUI runs.
        service.GetLastWeek(LastWeekUI);
    }

    private void OnDestroy()
    {
        vogueDAO = null;
        this.lastWeek = null;
        this.story = null;
        this.calendar = null;
        this.previous = null;
        this.Data = null;
        this.StartModel = null;
        this.UIController = null;
    }

    /// <summary>
    /// Sets the card's Data first, because SetSprite and DisplayModel both read it. The card is
    /// skipped if it was already destroyed by ClickStartModelEvent.
    /// </summary>
    private void LastWeekUI(VoguePlayerData data)
    {
        Data = data;
        if (StartModel != null)
        {
            StartModel.Data = data;

            var vogueData = vogueDAO.FindVogue(data.VogueID);
            StartModel.SetSprite(vogueData.Image);
            StartModel.onClick = ClickStartModelEvent;
            StartModel.DisplayModel();
        }
    }

    /// <summary>
    /// Greys out a button and removes its click collider; the object must have both a BoxCollider
    /// and a UISprite.
    /// </summary>
    public void BanButton(GameObject obj)
    {
        BoxCollider bc = obj.GetComponent<BoxCollider>();
        UISprite sp = obj.GetComponent<UISprite>();

        bc.enabled = false;
        sp.color = Color.gray;
    }

    public void ClickExitEvent()
    {
        if (ExitEvent != null)
        {
            ExitEvent();
        }
        else
        {
            UIController.ClickExitEvent();
        }
    }

    public void ClickStartModelEvent(int id)
    {
        panel.SetActive(true);
        if (StartModel != null)
        {
            Destroy(StartModel.gameObject);
        }
    }

    public void ClickLastWeekEvent(int id)
    {
        this.gameObject.SetActive(false);
        // Reads the VogueID from Data, so this depends on LastWeekUI having run.
        UIController.ClickLastWeekEvent(Data.VogueID);
    }

    public void ClickPreviousEvent()
    {
        this.gameObject.SetActive(false);
        UIController.ClickPreviousEvent();
        // Depth 3 puts MenuCamera above the others for the previous-winners view; onFinish sets it
        // back to 0.
        GameObject.Find("MenuCamera").GetComponent<Camera>().depth = 3;
    }

    public void ClickThemeEvent()
    {
        this.gameObject.SetActive(false);
        UIController.ClickThemeEvent();
    }

    public void ClickCalendarEvent()
    {
        this.gameObject.SetActive(false);
         GameObject obj = UIController.ClickCalendarEvent();
        // When the return stack pops, this strategy is built to destroy the opened object and
        // reactivate the hub.
        ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(obj, () => this.gameObject.SetActive(true)));
    }

    public void ClickStoryEvent()
    {
        this.gameObject.SetActive(false);
         GameObject obj =  UIController.ClickStoryEvent();
        ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(obj, () => this.gameObject.SetActive(true)));
    }

    public void onFinish()
    {
        this.gameObject.SetActive(true);
        GameObject.Find("MenuCamera").GetComponent<Camera>().depth = 0;
    }

    /// <summary>
    /// Stores the target scene before switching to the LoadingPage scene.
    /// </summary>
    private void LoadScene(string name)
    {
        SceneInfo.LoadNextScene = name;
        Application.LoadLevel("LoadingPage");
    }
}
