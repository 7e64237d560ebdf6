using UnityEngine;
using System.Collections.Generic;
using System;


/// <summary>
/// Base for builders that fill a scroll view's grid root with items. Subclasses implement
/// CreateItem, size the grid with SetUIGrid, turn scrolling on or off with SetScrollView and place
/// items with SetItemTransform.
/// </summary>
public abstract class CreateItemBaseForScrollView<T>  {
    protected UIScrollView ScrollView;
    protected GameObject ItemRoot;

    public abstract List<T> CreateItem(int number);

    public CreateItemBaseForScrollView(UIScrollView sv,GameObject root)
    {
        ScrollView = sv;
        ItemRoot = root;
    }

    protected void SetScrollView(float size, int number, bool coordinates)
    {
        //size:格子高
        //def=true 設置橫向
        //def=false 直向
        float Panelsize = 0;
        // Measures view width when coordinates is true, else height. Example: a 600-high view with
        // 150-high cells fits 4, so 4 or more items enable scrolling and 3 disable it. A size of 0
        // gives infinity, which no count reaches.
        if (coordinates)
        {
            Panelsize = ScrollView.GetComponent<UIPanel>().GetViewSize().x ;
        }else
        {
            Panelsize = ScrollView.GetComponent<UIPanel>().GetViewSize().y;
        }
        //抓出在scrollview高度內會出現幾個物件 無條件捨去
        double a = Math.Floor(Panelsize / size);

        //如果物件數量大於等於格子數 就使scrollview啟用
        if (number >= a)
        {
            ScrollView.enabled = true;
        }
        else
        {   //物件少就關閉scrollview
            ScrollView.enabled = false;
        }

    }
    protected void SetUIGrid(float cellhight, Vector3 pos)
    {
        ItemRoot.transform.localPosition = pos;
        // Expects a UIGrid component on ItemRoot.
        UIGrid grid = ItemRoot.GetComponent<UIGrid>();
        grid.cellHeight = cellhight;
    }
    
    protected void SetItemTransform(GameObject item)
    {
        item.transform.parent = ItemRoot.transform;
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;
    }
}
