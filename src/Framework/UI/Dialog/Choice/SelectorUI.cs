/*
 * Lays out a vertical menu of choice buttons and reports the picked index to
 * DiarySelectorController. ShowSelection shows the selector, removes the previous buttons and
 * builds one clone of SelectionPrefab per string. A click colors the answer, disables every
 * button, waits one second, hides the menu and then calls Select with the button's index.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SelectorUI : MonoBehaviour, ISelectorUI
{
	/// <summary>
	/// Extra gap added to each button's height when the buttons are stacked.
	/// </summary>
	public float Spacing = 1f;
    public SelectionUI SelectionPrefab;
    public DiarySelectorController SelectorController;

    void Awake()
    {
        SelectorController = new DiarySelectorController(this);
        // Stays hidden until ShowSelection is called.
        Hide();
    }

    // The method to public
    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }

    public void ShowSelection(List<string> list)
    {
        NGUITools.SetActive(gameObject, true);

        //--清除上一轮Selection--
        SelectionUI[] oldSelections = gameObject.GetComponentsInChildren<SelectionUI>();
        // Only active children are found. Destroy takes effect at the end of the frame, so the old
        // buttons still exist while the new ones are built.
        foreach (SelectionUI selectionUI in oldSelections)
        {
            Destroy(selectionUI.gameObject);
        }

        //--生成Selection菜单--
        for (int i = 0; i < list.Count; i++)
        {
            SelectionUI selection = null;

            selection = Instantiate(SelectionPrefab) as SelectionUI;

            // 将Clone的对象放在Selector下
            selection.transform.parent = transform;

            // 重设比例大小
            selection.transform.localScale = SelectionPrefab.transform.localScale;

            // 自动排列格子 位置计算
            Vector3 selectionPos = SelectionPrefab.transform.localPosition;

            // 计算Selection的高度作为间格
            float selectionHelf = selection.GetComponent<UISprite>().localSize.y;
            // Buttons stack downward from the prefab's own position. With a height of 80 and
            // Spacing 1, button 2 sits 162 units below button 0.
            selectionPos.y += (-i) * (selectionHelf + Spacing);

            selection.transform.localPosition = selectionPos;

            // Rename->Selection[Index]
            selection.name = "Selection" + i;
            // Index links the button to its string in list, and it is the value Select receives.
            selection.Index = i;

            //赋值
            selection.ButtonLabel.text = list[i];

            // 添加点击事件
            UIEventListener.Get(selection.gameObject).onClick = OnSelectionClickedEvent;
        }
    }

    public void OnSelectionClickedEvent(GameObject go)
    {
        SelectionUI selectionUI = go.GetComponent<SelectionUI>();
        StartCoroutine(CloseSelectorPrecedual(selectionUI));
    }

    IEnumerator CloseSelectorPrecedual(SelectionUI selectionUI)
    {
        SelectorController.AnswerSelectionColor(selectionUI);

        SelectionUI[] selections = gameObject.GetComponentsInChildren<SelectionUI>();

        foreach (var selection in selections)
        {
            // Disabling every button blocks a second click during the one-second wait.
            selection.GetComponent<UIButton>().enabled = false;
        }

        //--等待标志为蓝色后，关闭选择器--
        yield return new WaitForSeconds(1);
        // Hide runs before Select, so the controller sees the menu already closed.
        Hide();

        SelectorController.Select(selectionUI.Index);
    }
}
