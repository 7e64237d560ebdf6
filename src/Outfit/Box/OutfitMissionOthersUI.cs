/*
 * Screen listing other players' outfits for a mission. Awake builds the controller and hooks two
 * sort buttons: index 0 sorts by like and index 1 by time. Start initialises the button switcher
 * with index 0. Return is handed to the controller, which can destroy the screen through
 * GoAwayAndDie.
 */
using UnityEngine;

public class OutfitMissionOthersUI : MonoBehaviour
{
    public Transform SpawnAnchor;
    public PhotoDynamicLoadingManager playerIconLoadingManager;
    public ButtonSwitchManager buttonManager;
    public OutfitMissionOthersController controller;

    private void Awake()
    {
        controller = new OutfitMissionOthersController(this);
        RegisterButtonEvent();
    }

    void Start()
    {
        buttonManager.Init(0);
    }

    public void EnablePlayerIconLoading()
    {
        playerIconLoadingManager.UpdatePhotoLoaderList();
    }

    public void FilterChangedEvent(GameObject filterUI)
    {
        
    }

    public void OnReturnClickEvent()
    {
        controller.Return();
    }

    public void GoAwayAndDie()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Requires buttonList to have at least two entries; the order of the buttons sets the sort
    /// type.
    /// </summary>
    private void RegisterButtonEvent()
    {
        buttonManager.buttonList[0].onClickEvent += (ButtonSwitchUI a) =>
        {
            controller.SortOutfitBox(OutfitMissionOthersController.OutfitBoxSortType.Like);
        };

        buttonManager.buttonList[1].onClickEvent += (ButtonSwitchUI a) =>
        {
            controller.SortOutfitBox(OutfitMissionOthersController.OutfitBoxSortType.Time);
        };
    }

}
