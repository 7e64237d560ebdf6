/*
 * Base for the align services. SetData stores the item list reference and the cell width and
 * height that Align uses; objList is null until SetData runs.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class VirtualAlignService
{
    protected List<Transform> objList;
    protected float width;
    protected float height;

    public abstract void Align(float factor = 0);

    protected VirtualAlignService() { }

    public void SetData(List<Transform> objList, float width, float height)
    {
        this.objList = objList;
        this.width = width;
        this.height = height;
    }
}
