/*
 * On Awake, loads the testroom view prefab from Resources and places it as a child at zero local
 * position and unit scale. A missing prefab is skipped silently.
 */
using UnityEngine;


public class TestroomLoader : MonoBehaviour 
{

    void Awake()
    {
        string path = GlobalResourcesPath.Prefab + "Testroom/TestroomView";
        Object prefab = Resources.Load(path);

        if (prefab == null)
        {
            return;
        }

        GameObject clone = Instantiate(prefab) as GameObject;
        clone.transform.parent = gameObject.transform;
        clone.transform.localPosition = Vector3.zero;
        clone.transform.localScale = Vector3.one;
    }
}
