/*
 * Creates its DatingSettlementUIController in Awake, bound to this view; other code reaches it
 * through the public controller field.
 */
using UnityEngine;

public class DatingSettlementUI : MonoBehaviour {

    public DatingSettlementUIController controller;

	// Use this for initialization
	void Awake () {
        controller = new DatingSettlementUIController(this);
	}
}
