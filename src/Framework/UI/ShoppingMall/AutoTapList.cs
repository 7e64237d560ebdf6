/*
 * Keeps a set of tab labels styled so the tapped one looks selected and the rest do not. Each
 * entry needs a TweenColor, UIWidget and UILabel, plus a UISprite on itself or a parent. The
 * selected look is the TweenColor's to color with sprite shop_009a; the unselected look is its
 * from color with shop_009b.
 */
using UnityEngine;

public class AutoTapList : MonoBehaviour {
    public GameObject[] colorList;
    void Start()
    {
        
    }
    public void OnWidgetTapped(GameObject labTarget) {
        foreach (GameObject lab in colorList)
        {
            TweenColor tc = lab.GetComponent<TweenColor>();
            UIWidget wid = lab.GetComponent<UIWidget>();
            // GetComponentInParent checks this object first, then its parents.
            UISprite mSprite = lab.GetComponentInParent<UISprite>();

            // Entries are compared by reference, so a target not in colorList leaves every entry
            // unselected.
            if (lab == labTarget)
            {
                wid.color = tc.to;
                lab.GetComponent<UILabel>().effectColor = tc.to;
                mSprite.spriteName = "shop_009a";
            }
            else {
                wid.color = tc.from;
                lab.GetComponent<UILabel>().effectColor = tc.from;
                mSprite.spriteName = "shop_009b";
            }
        }
    
    }

    public void SwitchAll() {
        // With fewer than two entries nothing changes; entries after the second are left as they
        // are.
        if (colorList.Length >= 2)
        {
            // Resets to the first entry selected and the second unselected, skipping null slots.
            GameObject lab = colorList[0];
            GameObject lab1 = this.colorList[1];
            if (lab != null)
            {
                TweenColor tc = lab.GetComponent<TweenColor>();
                UIWidget wid = lab.GetComponent<UIWidget>();
                UISprite mSprite = lab.GetComponentInParent<UISprite>();
                wid.color = tc.to;
                lab.GetComponent<UILabel>().effectColor = tc.to;
                mSprite.spriteName = "shop_009a";
            }
            if (lab1 != null)
            {
                TweenColor tc1 = lab1.GetComponent<TweenColor>();
                UIWidget wid1 = lab1.GetComponent<UIWidget>();
                UISprite mSprite1 = lab1.GetComponentInParent<UISprite>();
                wid1.color = tc1.from;
                lab1.GetComponent<UILabel>().effectColor = tc1.from;
                mSprite1.spriteName = "shop_009b";
            }
        }
    
    }
}
