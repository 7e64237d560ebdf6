/*
 * At Start, loads the wardrobe style prefab for wardrobeType from the path the style service
 * returns and attaches it under this object. When no prefab loads it returns without doing
 * anything, and otherwise the instance takes the prefab's name.
 */
using UnityEngine;

/// <summary>
/// Wardrobeの背景・机に対してコントローラー
/// </summary>
public class WardrobeStyleController : MonoBehaviour {
    public WardrobeStyleType wardrobeType;

    void Start () {
        string path = new WardrobeStyleService(wardrobeType).LoadStyleData().path;
        string wardrobePath = GlobalResourcesPath.Prefab + "WardrobeStyle/" + path;
        Object wardrobe = Resources.Load(wardrobePath);
        if (wardrobe == null) {
            return;
        }
        GameObject wardrobeObj = Instantiate(wardrobe) as GameObject;
        wardrobeObj.transform.name = wardrobe.name;
        wardrobeObj.transform.parent = this.transform;
        wardrobeObj.transform.localScale = Vector3.one;
    }
}
