/*
 * Sets up the vogue view. Awake instantiates the VogueView prefab. Start parents it under this
 * object and, when a VogueMissionController exists in the scene, dresses the view's model in that
 * mission's vogue clothes.
 */
using UnityEngine;

public class VogueLoader : MonoBehaviour {
    GameObject TestroomSectionObj;

	// Use this for initialization
	void Awake () 
    {
        Object buildingObj = Resources.Load(GlobalResourcesPath.VoguePrefab + "VogueView");
        TestroomSectionObj = Instantiate(buildingObj) as GameObject;
	}

    private void Start() {
        InitalizeNGUITransform(TestroomSectionObj.transform);
        DressingCloth();
    }

    private void DressingCloth() {
        VogueMissionController vogueMissionCtr = GameObject.FindObjectOfType<VogueMissionController>();
        // Without a mission controller the model keeps whatever clothes the prefab starts with.
        if (vogueMissionCtr != null) {
            ModelDressingController modelDressingCtr = TestroomSectionObj.GetComponentInChildren<ModelDressUI>().dressingController;
            modelDressingCtr.OutsideDataCloth(vogueMissionCtr.VogueClothID);
        }
    }

    private void InitalizeNGUITransform(Transform target) {
        target.parent = this.gameObject.transform;
        target.localPosition = Vector3.zero;
        target.localScale = Vector3.one;
    }
}
