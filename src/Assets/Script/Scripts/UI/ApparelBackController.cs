/*
 * Handles a back button under a panel. A pending VirtualMarketEvent runs once and is cleared,
 * leaving the panel in place; otherwise the parent cached in Start is destroyed and OnFinished
 * fires.
 */
using UnityEngine;
using System;

public class ApparelBackController : MonoBehaviour
{
    private GameObject Parant;
    public Action OnFinished;
    public Action VirtualMarketEvent;

    // Use this for initialization
    void Start()
    {
        Parant = gameObject.transform.parent.gameObject;
    }

    public void OnClickBackEvent()
    {
        if (VirtualMarketEvent != null)
        {
            VirtualMarketEvent();
            VirtualMarketEvent = null;
        }
        else
        {
            Destroy(Parant);

            if (OnFinished != null)
                OnFinished();
        }
    }
}
