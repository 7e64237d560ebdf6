/*
 * One cloth on the hanger, run by a ClothUIController made in Awake that sets the icon and state
 * in Start. A press records its start time; while held, Update passes that time and PressInterval
 * to ShowClothMessage, and once that returns false the press ends and the message counts as shown.
 * The click that follows is then swallowed instead of wearing the cloth.
 */
using System;
using UnityEngine;

/// <summary>
/// 衣架上的一件服裝: 圖示、穿著標記; 點選穿脫, 長按顯示服裝資訊
/// </summary>
public class ClothUIDisplayer : MonoBehaviour
{
    public UITexture Icon;

    public GameObject Worn;

    /// <summary>
    /// Seconds handed to the controller with the press time; 0.5 by default.
    /// </summary>
    public float PressInterval = 0.5f;

    public ClothUIController ClothUIController;

    private bool isPressing;

    private bool isMessageShown;

    private DateTime pressTime;

    void Awake()
    {
        this.ClothUIController = new ClothUIController(this);
    }

    void Start()
    {
        this.ClothUIController.SetClothIcon();
        this.ClothUIController.RefreshUI();
    }

    void Update()
    {
        if (this.isPressing && !this.ClothUIController.ShowClothMessage(this.pressTime, this.PressInterval))
        {
            this.isPressing = false;
            this.isMessageShown = true;
        }
    }

    void OnDestroy()
    {
        this.ClothUIController.CharacterClothDAO.RemoveRegister(this.ClothUIController);
    }

    void OnPress(bool isPressed)
    {
        this.isPressing = isPressed;
        if (isPressed)
        {
            this.pressTime = DateTime.Now;
            this.isMessageShown = false;
        }
    }

    void OnClick()
    {
        if (!this.isMessageShown)
        {
            this.ClothUIController.WearCloth();
        }
        // Reset so only the one click after a message is skipped.
        this.isMessageShown = false;
    }

    public void SetClothIcon(string iconName)
    {
        AssetBundleService.Load(iconName, delegate(AssetBundleTool assets) {
            this.Icon.mainTexture = assets.StoreIcon;
        }, false);
    }

    public void SetChoseCloth(bool isChose)
    {
        this.Worn.SetActive(isChose);
    }
}
