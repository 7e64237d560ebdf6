/*
 * Shows the ending image for a chapter. LoadPrefabProduce instantiates the EndingImage prefab from
 * the chapter-list prefab path, gives its EndingImageUIController the chapter and the finish
 * callback, and parents it under the given root.
 */
using UnityEngine;
using System;

public class LoadEndingImageService
{
    private string PrefabName = "EndingImage";
    private StoryOutfitMission ChapterData;
    private UnityEngine.Transform Root;
    private Action OnFinish;

    public LoadEndingImageService(Transform root, StoryOutfitMission chpater, Action onfinish)
    {
        this.ChapterData = chpater;
        this.Root = root;
        this.OnFinish = onfinish;
    }
    ~LoadEndingImageService()
    {
        ChapterData = null;
        Root = null;
        OnFinish = null;
    }
    public void LoadPrefabProduce()
    {
        GameObject prefab = UnityEngine.Object.Instantiate(Resources.Load(GlobalResourcesPath.ChapterlistPrefab + PrefabName)) as GameObject;
        // The controller is reached through the EndingImageUI component, which the prefab must
        // carry.
        EndingImageUIController _EndingImage = prefab.GetComponent<EndingImageUI>().EndingImageUIController;
        _EndingImage.ChpaterData = ChapterData;
        _EndingImage.OnFinish = OnFinish;
        this.InitializeNGUITransform(prefab.transform);
    }
    private void InitializeNGUITransform(Transform target)
    {
        // Reparenting keeps the world transform, so local position and scale are reset to sit at
        // the root's origin at unit size.
        target.parent = Root;
        target.localPosition = Vector3.zero;
        target.localScale = Vector3.one;
    }
}
