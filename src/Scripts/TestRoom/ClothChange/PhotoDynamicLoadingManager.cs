/*
 * Triggers lazy photo loading for outfit boxes: any drag on the mask or on a registered loader
 * makes every registered DetectDistanceToLoadImage run LoadImage. UpdatePhotoLoaderList has to be
 * called after boxes are created, since it replaces the registry with the loaders currently in the
 * scene and hooks their drag events.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class PhotoDynamicLoadingManager : MonoBehaviour
{
    List<DetectDistanceToLoadImage> photoLoaderList;
    public OutfitBoxMaskController mask;

    void Awake()
    {
        photoLoaderList = new List<DetectDistanceToLoadImage>();
    }

    void Start()
    {
        mask.OnDragEvent = OnMaskDragEvent;
    }

    public void UpdatePhotoLoaderList()
    {
        photoLoaderList.Clear();
        // FindObjectsOfType returns only active objects, so loaders on inactive boxes are not
        // registered.
        DetectDistanceToLoadImage[] photoLoader = FindObjectsOfType<DetectDistanceToLoadImage>();
        photoLoaderList = photoLoader.ToList<DetectDistanceToLoadImage>();

        foreach (DetectDistanceToLoadImage photo in photoLoaderList)
        {
            photo.OnDragEvent = OnOutfitBoxDragEvent;
        }
    }

    public void OnMaskDragEvent()
    {
        NotofyAllOutfitBoxDetectLoadImage();
    }

    public void OnOutfitBoxDragEvent()
    {
        NotofyAllOutfitBoxDetectLoadImage();
    }

    public void NotofyAllOutfitBoxDetectLoadImage()
    {
        if (photoLoaderList.Count > 0)
        {
            foreach (DetectDistanceToLoadImage photo in photoLoaderList)
            {
                photo.LoadImage();
            }
        }
    }
}
