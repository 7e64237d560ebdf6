/*
 * Guide step whose OnFinishCreated calls LinkNextOne to pass control onward.
 */
using UnityEngine;

public class CreatePlayerLinkController : BeginnerGuideLink
{
    public void OnFinishCreated()
    {
        LinkNextOne();
    }
}
