/*
 * Creating this service at once instantiates the notice panel prefab at zero local position and
 * unit scale. The optional finish callback is handed to the panel's NoticePanelUI.
 */
using System;
using UnityEngine;

public class LoadNoticeService
{
    private NoticePanelUI noticePanelUI;

    public LoadNoticeService(Action onFinish = null)
    {
        noticePanelUI = CreateListPanelObj().GetComponent<NoticePanelUI>();
        noticePanelUI.onFinish = onFinish;
    }

    private GameObject CreateListPanelObj()
    {
        var prefab = Resources.Load(GlobalResourcesPath.NoticePrefab + "NoticePanel") as GameObject;
        var obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;
        return obj;
    }

    ~LoadNoticeService()
    {
        noticePanelUI = null;
    }
}
