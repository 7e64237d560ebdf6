/*
 * Loads the apparel controller through the service and registers a return strategy that destroys
 * the loaded apparel object. The leave-shop callback does nothing.
 */
using UnityEngine;

public class DestroyReturnTester : MonoBehaviour {
	// Use this for initialization
	void Start () {
        LoadApparelService service = new LoadApparelService(0, OnLeaveShop);
        service.LoadApparelController();
        ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(service.apparelObj, null));
	}

    private void OnLeaveShop() { }
	
}
