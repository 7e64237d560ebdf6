/*
 * Base for builders that create items under a root for a draggable camera view; subclasses
 * implement CreateItem and place each item with SetItemTransform.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class CreateItemBaseForCameraView<T>  {
    protected List<GameObject> ItemList;
    protected UIDraggableCamera ViewCamera;
    protected GameObject Root;

    public abstract List<T> CreateItem(int number);

    public CreateItemBaseForCameraView(GameObject root, UIDraggableCamera camera)
    {
        this.ItemList = new List<GameObject>();
        this.Root = root;  // object Root
        this.ViewCamera = camera;
    }

    /// <summary>
    /// Reparenting keeps the world transform, so position and scale are reset to sit at the root's
    /// origin at unit size.
    /// </summary>
    protected void SetItemTransform(GameObject item)
    {
        item.transform.parent = this.Root.transform;
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;
    }
}
