/*
 * Guide step that calls LinkNextOne when its fade finishes, then destroys itself if HasDestory is
 * set.
 */
using UnityEngine;

public class FadeInController : BeginnerGuideLink
{
    public bool HasDestory;


    public void FadeInOnFinish()
    {
        LinkNextOne();

        if (HasDestory)
            Destroy(gameObject);
    }
}
