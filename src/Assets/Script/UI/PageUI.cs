/*
 * Labels a page tab with a chapter range and toggles its chosen marker.
 */
using UnityEngine;

public class PageUI : MonoBehaviour
{

    public UILabel PageTitle;
    public UISprite HasChose;

    public void SetPageTitle(int page , bool hasdata = true)
    {
        if (hasdata) 
        {
            // The range spans the page and the page five later, e.g. page 1 shows 1 and 6. Passing
            // hasdata false blanks the label instead.
            PageTitle.text = "第" + page.ToString() + "話-第" + (page + 5).ToString() + "話";
        }
        else
        {
            PageTitle.text = string.Empty;
        }
       
    }

    public void SetHasChoseActive(bool show)
    {
        HasChose.enabled = show;
    }
}
