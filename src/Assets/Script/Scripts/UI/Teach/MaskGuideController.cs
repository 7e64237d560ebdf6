/*
 * Guide step that links the next step either on click or, with AutoLink set, on its own after
 * InteravlTime seconds, then destroys itself. Clicks are ignored in AutoLink mode.
 */
using UnityEngine;
using System.Collections;

public class MaskGuideController : BeginnerGuideLink
{
    //是否自動連結
    public bool AutoLink;
    //自動連結秒數
    public float InteravlTime = 0.5f;

    private void Start()
    {
        if(AutoLink)
        {
            StartCoroutine(AutoLinkObject());
        }
    }

    public void OnClickEvent()
    {
        if (!AutoLink)
        {
            LinkNextOne();
            Destroy(gameObject);
        }
    }

    private IEnumerator AutoLinkObject()
    {
        yield return new WaitForSeconds(InteravlTime);
        
        LinkNextOne();
        yield return new WaitForEndOfFrame();
        Destroy(gameObject);
    }
}
