/*
 * Switches the story page between the cover view and the chapter list by toggling panels. The hint
 * objects and the chapter-list background may be left unassigned, because their setters skip a
 * null reference. The three panel setters need their references set.
 */
using UnityEngine;

public class StoryPageUI : MonoBehaviour
{

    public GameObject panel_UI;
    public GameObject panel_StoryCover;
    public GameObject panel_ChapterList;
    public GameObject panel_ChapterList_bg;
    public GameObject clickHintObj;
    public GameObject dragHintObj;
    public void SetPanelUIActive(bool enable)
    {
        panel_UI.SetActive(enable);
    }
    public void SetPanelStoryCoverActive(bool enable)
    {
        panel_StoryCover.SetActive(enable);
    }
    public void SetPanelChapterListActive(bool enable)
    {
        panel_ChapterList.SetActive(enable);
    }

    public void SetClickObjActive(bool enable)
    {
        if (clickHintObj != null)
        {
            clickHintObj.SetActive(enable);
        }
    }
    public void SetDragHintObjActive(bool enable)
    {
        if (dragHintObj != null)
        {
            dragHintObj.SetActive(enable);
        }   
    }
    public void SetChapterListBGActive(bool enable)
    {
        if (panel_ChapterList_bg != null)
        {
            panel_ChapterList_bg.SetActive(enable);
        }
    }

    /// <summary>
    /// switch storyPanel display 
    /// </summary>
    /// <param name="enable"></param>
    public void SwitchStoryPanel(bool enable)
    {
        // True shows the cover and its click hint and hides the chapter list, drag hint and list
        // background. False does the reverse, so the two views never show together.
        SetPanelStoryCoverActive(enable);
        SetClickObjActive(enable);
        SetPanelChapterListActive(!enable);
        SetDragHintObjActive(!enable);
        SetChapterListBGActive(!enable);
    }

}
