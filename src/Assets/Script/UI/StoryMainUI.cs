/*
 * Top bar of the story screen showing currency, loves and ticket counts. StoryUIController must be
 * assigned before Start, which registers this view with its playerDAO; OnDestroy unregisters it.
 * Each DAO notification calls the controller's RefreshUI.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class StoryUI : MonoBehaviour, IObservVisual
{
    private List<UISprite> ticketSpriteList;

    public StoryUIController StoryUIController;
    public UILabel eCurrency;
    public UILabel Loves;
    public UILabel SystemTickets;
    public UILabel SocialTickets;
    public GameObject systemTicketRoot;

    void Awake()
    {
        ticketSpriteList = systemTicketRoot.GetComponentsInChildren<UISprite>().ToList<UISprite>();
    }
	void Start () 
    {
        StoryUIController.playerDAO.RegistObserver(this);
        
	}
    void OnDestroy()
    {
        StoryUIController.playerDAO.RemoveRegister(this);
    }
    public void SeteCurrency(int ecurrency)
    {
        eCurrency.text = ecurrency.ToString();
    }
    public void SetLoves(int love)
    {
        Loves.text = love.ToString();
    }
    public void SetSystemTickets(int number)
    {
        SystemTickets.text = number.ToString();
    }
    public void SetSocialTickets(int number)
    {
        SocialTickets.text =  "x " +number.ToString();
    }

    /// <summary>
    /// Greys ticket sprites from the last one down to index number, e.g. 5 sprites and number 2
    /// greys indices 4, 3 and 2. Sprites below number are not touched, so they keep whatever colour
    /// they already have.
    /// </summary>
    public void SetSystemTicketSpirte(int number)
    {
        for (int i = (ticketSpriteList.Count - 1); i >= number; i--)
        {
            ticketSpriteList[i].color = Color.gray;
        }
    }
    
    #region IObservVisual implementation

    public void UpdataVisual()
    {
        StoryUIController.RefreshUI();
    }
    #endregion
}
