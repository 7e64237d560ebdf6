/*
 * A main-type tab. SetIcon stores a sprite base name, RevertIcon restores the "a" sprite, and a
 * click switches to the "b" sprite and notifies OnClickEvent. It observes the checked-item DAO
 * from Awake to OnDestroy and refreshes its new-item marker when notified.
 */
using System;
using UnityEngine;

public class MainTypeSelectionUIController : MonoBehaviour, IObservVisual
{
    private string IconName;

    private CheckedDAO CheckedDAO;

    public int ClothMainTypeID
    {
        get;
        set;
    }

    public UISprite Icon;

    public Action<MainTypeSelectionUIController> OnClickEvent;

    private void Awake()
    {
        CheckedDAO = DAOFactory.GetDAO(DAOType.Checked) as CheckedDAO;
        this.CheckedDAO.RegistObserver(this);
    }

    private void OnDestroy()
    {
        // Unregisters so the DAO stops notifying a destroyed tab.
        this.CheckedDAO.RemoveRegister(this); 
    }

    public void SetIcon(string name)
    {
        this.IconName = name;
        this.RevertIcon();
    }

    public void RevertIcon()
    {
        this.Icon.spriteName = this.IconName + "a";
    }

    public void OnClickSelectionUI()
    {
        this.Icon.spriteName = this.IconName + "b";

        if(this.OnClickEvent != null)
        {
            this.OnClickEvent(this);
        }
    }

    public void UpdataVisual()
    {
        this.GetComponent<NewClothMainTypeUnchecker>().UpdateNotifier();
    }
}
