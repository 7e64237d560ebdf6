/*
 * Base for the head of a beginner guide chain. On Start, unless LinkOnStart is off, it clones
 * NextObject, points the clone's BeginnerGuideLink back at this head and places it under Root.
 * ReleaseLinkListProduce destroys the links found under the head and is the hook that subclasses
 * extend.
 */
using UnityEngine;

public abstract class BeginnerGuideHead : MonoBehaviour {
    public Transform Root;
    public GameObject NextObject;
    //Start啟動連結
    public bool LinkOnStart = true;

    protected virtual void Start()
    {

        //如果startL啟動連結,則連結
        if (LinkOnStart)
        {
            LinkNextOne();
        }
    }

    //連結下一個
    protected void LinkNextOne()
    {
        if (NextObject != null)
        {
            GameObject copyOjb = Instantiate(NextObject) as GameObject;
            // NextObject must carry a BeginnerGuideLink; otherwise Link is null and the next line
            // throws.
            var Link = copyOjb.GetComponent<BeginnerGuideLink>();
            Link.BeginnerGuideHead = this;
            InitializeNGUITransform(copyOjb.transform);
        }
    }

    //釋放連結列新類別
    public virtual void ReleaseLinkListProduce()
    {
        ReleaseLinkList();
    }

    //子類別法連發連結列,釋放所有子類別連結列
    protected void ReleaseLinkList()
    {
        var Link = gameObject.GetComponentsInChildren<BeginnerGuideLink>();

        foreach (var item in Link)
        {
            GameObject.Destroy(item.gameObject);
        }
    }

    //初始化NGUI屬性
    protected void InitializeNGUITransform(Transform target)
    {
        // Setting parent keeps the world position, so the saved local position is restored to keep
        // the prefab's own offset under Root.
        var pos = target.localPosition;
        target.parent = Root;
        target.localPosition = pos;
        target.localScale = Vector3.one;
    }
}
