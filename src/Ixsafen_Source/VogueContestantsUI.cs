/*
 * Contestant list. Start sets the contestant controllers' data, then dresses every model in
 * ContestantUIList. The mask collider toggle and mask clicks go through the list controller.
 */
using UnityEngine;
using System.Collections.Generic;

public class VogueContestantsUI : MonoBehaviour
{
    public VogueContestantsUIController VogueContestantsUIController;
    public List<ContestantUI> ContestantUIList;
    public BoxCollider Mask;

    void Awake()
    {
        VogueContestantsUIController = new VogueContestantsUIController(this);
    }

    // Use this for initialization
    void Start()
    {
        // Data is set before any model is dressed.
        VogueContestantsUIController.SetContestantControllerData();
        foreach (ContestantUI contestant in ContestantUIList)
        {
            contestant.ContestantUIController.ModelDressingCloth();
        }
    }

    public void SetMaskColliderActive(bool enable)
    {
        Mask.enabled = enable;
    }

    //設置點擊遮罩事件
    public void OnClickMaskEvent()
    {
        VogueContestantsUIController.ClickEvent();
    }
}
