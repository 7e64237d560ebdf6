/*
 * Settlement screen that creates its controller in Awake, forwards clicks to it, and hides a mask
 * object.
 */
using UnityEngine;

public class VogueSettlementUI : MonoBehaviour
{
    public VogueSettlementUIController VogueSettlementUIController;
    public ModelDressUI ModelDressUI;
    public GameObject maskObject;

    private void Awake()
    {
        VogueSettlementUIController = new VogueSettlementUIController(this);

    }

    public void OnClickEvent()
    {
        VogueSettlementUIController.ClickEvent();
    }

    public void OnClickCloseMask()
    {
        // With no mask assigned, the click does nothing.
        if (maskObject != null)
            maskObject.SetActive(false);
    }
}
