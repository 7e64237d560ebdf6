/*
 * Forwards drag events received by this object to an optional OnDragEvent callback.
 */
using UnityEngine;
using System;

public class OutfitBoxMaskController : MonoBehaviour
{
    public Action OnDragEvent { get; set; }

    void OnDrag(Vector2 delta)
    {
        if (OnDragEvent != null)
        {
            OnDragEvent();
        }
    } 
}
