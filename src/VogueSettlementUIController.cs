/*
 * Drives the settlement screen. SetSettlementUIControllerData dresses the model in the given cloth
 * IDs and stores the finish callback. ClickEvent runs that callback before destroying the screen,
 * so the caller continues its flow first.
 */
using System.Collections.Generic;
using UnityEngine;

public class VogueSettlementUIController {
    private VogueSettlementUI VogueSettlementUI;
    private System.Action OnFinish;
    
    public VogueSettlementUIController(VogueSettlementUI displayer) {
        this.VogueSettlementUI = displayer;
    }

	~VogueSettlementUIController() {
        VogueSettlementUI = null;
	}

    public void SetSettlementUIControllerData(System.Action onfinish, List<int> clothID) {
        ModelDressingController modelDressingCtr = VogueSettlementUI.ModelDressUI.dressingController;
        modelDressingCtr.OutsideDataCloth(clothID);
        this.OnFinish = onfinish;   
    }

    public void ClickEvent() {
        if (OnFinish != null) {
            OnFinish();
        }
        GameObject.Destroy(this.VogueSettlementUI.gameObject);
    }
}
