/*
 * Base for one step in a chain of beginner-guide steps: a subclass calls LinkNextOne when done,
 * which clones NextObject under the head's Root and passes on the head, or asks the head to
 * release the chain when no next step is set.
 */
using UnityEngine;

//新手引導連結列的一節
public abstract class BeginnerGuideLink : MonoBehaviour
{
    //連結列的開頭
    public BeginnerGuideHead BeginnerGuideHead;
    //下一節
    public GameObject NextObject;

    //連結下一個,沒有下一個則由開頭釋放連結列
    protected void LinkNextOne()
    {
        if (NextObject == null)
        {
            BeginnerGuideHead.ReleaseLinkListProduce();
            return;
        }

        GameObject copyOjb = Instantiate(NextObject) as GameObject;
        var Link = copyOjb.GetComponent<BeginnerGuideLink>();
        // The clone must carry a BeginnerGuideLink; it gets the same head so the chain can end
        // through it.
        Link.BeginnerGuideHead = BeginnerGuideHead;

        var target = copyOjb.transform;
        // Local position is saved before reparenting and restored after, keeping the prefab's
        // offset relative to Root, and scale is reset to 1.
        var pos = target.localPosition;
        target.parent = BeginnerGuideHead.Root;
        target.localPosition = pos;
        target.localScale = Vector3.one;
    }
}
