/*
 * Turns a drag gesture into slide commands on the first SlideMaskController found in the scene.
 * OnDragStart arms a flag, OnDrag records the first delta and adds it to each later delta, and
 * OnDragEnd compares that sum per axis against Speed. The horizontal and vertical checks are
 * independent, so one drag can trigger both.
 */
using UnityEngine;

public class DragMaskUI : MonoBehaviour
{
    private SlideMaskController Controller;
    private bool isdrag;
    private float dragx;
    private float dragendx;

    private float dragy;
    private float dragendy;
    public float Speed = 5;
	// Use this for initialization
	void Start ()
	{
        Controller = FindObjectOfType<SlideMaskController>();
        if (Controller == null)
        {
            
        }
	}

    private void OnDragStart()
    {
        isdrag = true;
    }


    /// <summary>
    /// The first call after OnDragStart stores its delta as the base; each call then sets the end
    /// value to base plus current delta. Example: first (-3,0), latest (-4,0) gives dragendx -7.
    /// </summary>
    private void OnDrag(Vector2 v)
    {
        if (isdrag)
        {
            dragx = v.x;
            dragy = v.y;
            isdrag = false;
            dragendx = 0;
            dragendy = 0;
        }

        dragendx = dragx + v.x;
        dragendy = dragy + v.y;
              
    }

    private void OnDragEnd()
    {
        if (Controller != null)
        {
            // Speed is a dead zone. With Speed 5, a dragendx of -7 calls SlideNext, 7 calls
            // SlideFormer, and anything from -5 to 5 does nothing.
            if (dragendx < -Speed)
            {
                Controller.SlideNext();
            }
            else if (dragendx > Speed)
            {
                Controller.SlideFormer();
            }

            if (dragendy < -Speed)
            {
                Controller.SlideUp();
            }
            else if (dragendy > Speed)
            {
                Controller.SlideDown();
            }
        }
    }
}
