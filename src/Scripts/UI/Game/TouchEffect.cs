/*
 * Moves a particle effect to the point under the pointer while this object is pressed and dragged.
 * Status is true while idle. A press places and plays the particles and sets Status false, drags
 * then move them, and release stops them and sets Status true. Each change of Status is reported
 * through MouseStatusAction.
 */
using UnityEngine;
using System;

public class TouchEffect : MonoBehaviour
{

    public GameObject particleEffect;
    public ParticleSystem ParticlesSystem;
    private Ray ray;
    private RaycastHit hit;
    public bool Status = true;
    public Action<bool> MouseStatusAction;

    private void Awake()
    {
        // Keeps the device screen from dimming from this Awake on. The setting is global and is
        // not reset here.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    void OnMouseDrag()
    {
        if (Status == false)
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            Physics.Raycast(ray, out hit);
            particleEffect.transform.position = new Vector3(hit.point.x, hit.point.y, 0.0f);
        }
    }

    void OnMouseDown()
    {
        if (Status == true)
        {
            Vector3 pos = particleEffect.transform.position;
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            Physics.Raycast(ray, out hit);
            particleEffect.transform.position = new Vector3(hit.point.x, hit.point.y, 0.0f);
            pos = new Vector3(hit.point.x, hit.point.y, 0.0f);
            if (pos == particleEffect.transform.position)
            {
                ParticlesSystem.Play();
                Status = false;
                if (MouseStatusAction != null)
                    MouseStatusAction(Status);
            }
        }
    }

    void OnMouseUp()
    {
        Status = true;
        if (MouseStatusAction != null)
            MouseStatusAction(Status);
        ParticlesSystem.Stop();
    }
}
