/*
 * Contestant view. Awake creates the controller, and Start links it to the effect UI's controller.
 * SetModelDressing turns a comma-separated cloth ID string into integers for the model's dressing
 * controller.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ContestantUI : MonoBehaviour
{
    public ContestantUIController ContestantUIController;
    public VogueEffectUI VogueEffectUI;
    public ModelDressUI ModelDressUI;
    public UITweener ModelAnimation;

    void Awake()
    {
        ContestantUIController = new ContestantUIController(this);
    }

    void Start()
    {
        ContestantUIController.VogueEffectUIController = VogueEffectUI.VogueEffectUIController;
    }

    //設置參賽者服裝
    public void SetModelDressing(string clothID)
    {
        List<int> ids = new List<int>();
        // Empty pieces are skipped, so "12,,34," gives 12 and 34. A non-numeric piece makes
        // Convert.ToInt32 throw.
        foreach (string id in clothID.Split(','))
        {
            if (id != string.Empty)
                ids.Add(Convert.ToInt32(id));
        }
        ModelDressUI.dressingController.OutsideDataCloth(ids);
    }

    public void SetBoxColliderActive(bool enable)
    {
        // Requires a BoxCollider on this same object.
        GetComponent<BoxCollider>().enabled = enable;
    }

    //設置點擊參賽者事件
    public void OnClickEvent()
    {
        ContestantUIController.OnClickEvent();
    }
}
