/*
 * Player icon that builds its controller in Awake, starts with the selection outline hidden, and
 * forwards clicks to the controller.
 */
using UnityEngine;

public class PlayerIconUI : MonoBehaviour
{
    public PlayerIconUIController Controller;

    public UITexture Icon;
    public UISprite Chosing;

    public DressClothUI DressClothUI;
    void Awake()
    {
        Controller = new PlayerIconUIController(this);
        Chosing.enabled = false;
    }

    public void SetOutLineEnable(bool show)
    {
        Chosing.enabled = show;
    }
    public void OnClickEvent()
    {
        Controller.OnClickEvent();
    }

}
