/*
 * After four seconds, clicks the outfit box displayer at OutfitIndex. One second later it sets
 * EventTrigger if any visit page exists.
 */
using UnityEngine;

public class ClickOutfitTester : MonoBehaviour {
    public int OutfitIndex;
    public bool EventTrigger;
	// Use this for initialization
	void Start () {
        Invoke("ClickOutfitBox", 4);
        Invoke("CheckClickEvent", 5);
	}

    private void ClickOutfitBox() {
        OutfitBoxDisplayer[] outfitboxes = GameObject.FindObjectsOfType<OutfitBoxDisplayer>();
        // An index outside the found displayers is logged instead of clicked.
        if (OutfitIndex < outfitboxes.Length && OutfitIndex >= 0) {
            outfitboxes[OutfitIndex].ClickEvent();
        } else {
            Debug.Log("OutfitIndex is out of displayer range");
        }
    }

    private void CheckClickEvent() {
        VisitPageController visitPage = GameObject.FindObjectOfType(typeof(VisitPageController)) as VisitPageController;
        // EventTrigger is only ever set to true here; nothing clears it.
        if (visitPage != null) {
            EventTrigger = true;
        }
    }
}
