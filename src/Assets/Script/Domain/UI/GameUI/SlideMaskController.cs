/*
 * Moves one or two tweened objects page by page along one axis. Awake records each object's
 * starting coordinate as the page 0 position. Horizontal masks respond only to SlideFormer and
 * SlideNext, and vertical masks only to SlideUp and SlideDown. Each slide keeps CurrentPage within
 * 0 to PagesMax-1. It reports the step (-1 or +1) to SlidePages and then changes the page. SetPos
 * then computes each tween's target, and a coroutine restarts the tweens from where the objects
 * are now.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class SlideMaskController : MonoBehaviour
{
    /// <summary>
    /// The number of pages. CurrentPage can reach PagesMax-1 at most.
    /// </summary>
    public int PagesMax;

    /// <summary>
    /// How far the first tweened object moves per page.
    /// </summary>
    public float PagesWidth;

    /// <summary>
    /// How far the second tweened object moves per page.
    /// </summary>
    public float PagesWidth2;

    public SlideMaskType type;

    /// <summary>
    /// The first object's x or y at page 0, used as the base of every target it gets.
    /// </summary>
    float MinWidth1;

    float MinWidth2;
    /// <summary>
    /// 目前第幾頁
    /// </summary>
    public int CurrentPage = 0;

    public TweenPosition tweenPosition;

    public TweenPosition tweenPosition2;

    /// <summary>
    /// Receives -1 or +1 before CurrentPage changes.
    /// </summary>
    public Action<int> SlidePages = null;

    void Awake()
    {
        if (tweenPosition != null)
        {
            Vector3 pos = tweenPosition.gameObject.transform.localPosition;

            tweenPosition.gameObject.transform.localPosition = pos;

            // The tween's start is set to the scene position, so a tween that has not played yet
            // begins where the object is.
            tweenPosition.from = pos;

            // Only the coordinate along the paging axis is kept.
            if (type == SlideMaskType.Horizontal)
            {
                MinWidth1 = tweenPosition.gameObject.transform.localPosition.x;

            }
            else
            {
                MinWidth1 = tweenPosition.gameObject.transform.localPosition.y;
            }
        }

        if (tweenPosition2 != null)
        {
            Vector3 pos2 = tweenPosition2.gameObject.transform.localPosition;

            tweenPosition2.gameObject.transform.localPosition = pos2;

            tweenPosition2.from = pos2;

            if (type == SlideMaskType.Horizontal)
            {
                MinWidth2 = tweenPosition2.gameObject.transform.localPosition.x;

            }
            else
            {
                MinWidth2 = tweenPosition2.gameObject.transform.localPosition.y;
            }
        }
    }

    /// <summary>
    /// 上滑
    /// </summary>
    public void SlideUp()
    {
        // Vertical masks only. On a horizontal mask this does nothing.
        if (type != SlideMaskType.Horizontal)
        {
            // Page 0 is the lower bound, so nothing moves or is reported there.
            if (CurrentPage > 0)
            {
                if (SlidePages != null)
                {
                    SlidePages(-1);
                }

                CurrentPage--;

                SetPos();
            }
        }
    }

    /// <summary>
    /// 前滑
    /// </summary>
    public void SlideFormer()
    {
        // Horizontal masks only.
        if (type == SlideMaskType.Horizontal)
        {
            if (CurrentPage > 0)
            {
                if (SlidePages != null)
                {
                    SlidePages(-1);
                }
                CurrentPage--;

                SetPos();
            }
        }
    }

    /// <summary>
    /// 下滑
    /// </summary>
    public void SlideDown()
    {
        if (type != SlideMaskType.Horizontal)
        {
            // Stops at the last page. For example, with PagesMax 3 the page can reach 2 but not 3.
            if (CurrentPage < PagesMax - 1)
            {
                if (SlidePages != null)
                {
                    SlidePages(1);
                }

                CurrentPage++;

                SetPos();
            }
        }
    }

    /// <summary>
    /// 後滑
    /// </summary>
    public void SlideNext()
    {
        // Horizontal masks only, with the same last-page bound.
        if (type == SlideMaskType.Horizontal)
        {
            if (CurrentPage < PagesMax - 1)
            {
                if (SlidePages != null)
                {
                    SlidePages(1);
                }

                CurrentPage++;

                SetPos();
            }
        }
    }

    void SetPos()
    {
        //前後
        if (type == SlideMaskType.Horizontal)
        {
            if (tweenPosition != null)
            {
                Vector3 pos = tweenPosition.gameObject.transform.localPosition;

                // Horizontal pages move toward positive x. For example, with a base of 0, a page
                // width of 500 and page 2, the target x is 1000. The other axes keep their current
                // values.
                tweenPosition.to = new Vector3(MinWidth1 + PagesWidth * CurrentPage, pos.y, pos.z);
            }

            if (tweenPosition2 != null)
            {
                Vector3 pos2 = tweenPosition2.gameObject.transform.localPosition;

                tweenPosition2.to = new Vector3(MinWidth2 + PagesWidth2 * CurrentPage, pos2.y, pos2.z);
            }
        }
        //上下
        else
        {
            if (tweenPosition != null)
            {
                Vector3 pos = tweenPosition.gameObject.transform.localPosition;

                // Vertical pages move toward negative y. For example, with a base of 100, a page
                // width of 300 and page 2, the target y is 100 - 600 = -500.
                tweenPosition.to = new Vector3(pos.x, MinWidth1 + PagesWidth * CurrentPage * -1, pos.z);
            }

            if (tweenPosition2 != null)
            {
                Vector3 pos2 = tweenPosition2.gameObject.transform.localPosition;

                tweenPosition2.to = new Vector3(pos2.x, MinWidth2 + PagesWidth2 * CurrentPage * -1, pos2.z);
            }
        }

        // Targets are set first. The coroutine then replays the tweens toward them.
        StartCoroutine(TweenPlayForward());
    }

    IEnumerator TweenPlayForward()
    {

        if (tweenPosition != null && tweenPosition2 != null)
        {
            // Each start is set to the current position, so a slide made during a running tween
            // continues from where the object is instead of jumping back.
            tweenPosition.SetStartToCurrentValue();

            tweenPosition2.SetStartToCurrentValue();

            // One frame is waited between setting the start, resetting and playing, so each step
            // takes effect before the next.
            yield return null;

            tweenPosition.ResetToBeginning();

            tweenPosition2.ResetToBeginning();

            yield return null;

            tweenPosition.PlayForward();

            tweenPosition2.PlayForward();
        }
        else
        {
            // With only one tween, just that one is restarted, using the same three steps.
            if (tweenPosition != null)
            {
                tweenPosition.SetStartToCurrentValue();

                yield return null;

                tweenPosition.ResetToBeginning();

                yield return null;

                tweenPosition.PlayForward();
            }

            if (tweenPosition2 != null)
            {
                tweenPosition2.SetStartToCurrentValue();

                yield return null;

                tweenPosition2.ResetToBeginning();

                yield return null;

                tweenPosition2.PlayForward();
            }
        }
    }
}
