/*
 * Copies the object that a UICenterOnChild currently centers into centerObject, at start and on
 * each press. Both references are dropped when the component is destroyed.
 */
using UnityEngine;

public class GetCenterIDScripts : MonoBehaviour {
    public UICenterOnChild uICenterOnChild;
    public GameObject centerObject; // CenterOnChild.centeredObject

	void Start () {
        if (centerObject != uICenterOnChild.centeredObject)
            centerObject = uICenterOnChild.centeredObject;
	}

    public void OnPress()
    {
        if (centerObject != uICenterOnChild.centeredObject)
            centerObject = uICenterOnChild.centeredObject;
    }

    void OnDestroy()
    {
        uICenterOnChild = null;
        centerObject = null;
    }
}
