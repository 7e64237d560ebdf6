/*
 * Wraps an ending-image displayer. RefreshUI pushes the chapter's preview and ending textures to
 * it, and MaskOnFinishEvent turns its collider on. ClickEvent runs the OnFinish callback and then
 * destroys the displayer's game object. ChpaterData must be assigned before RefreshUI runs.
 */
using System;

public class EndingImageUIController
{
    private EndingImageUI EndingImageUI;

    public EndingImageUIController(EndingImageUI displayer)
    {
        this.EndingImageUI = displayer;
    }

    ~EndingImageUIController()
    {
        this.EndingImageUI = null;
    }

    public StoryOutfitMission ChpaterData
    {
        get;
        set;
    }

    public Action OnFinish
    {
        get;
        set;
    }

    public void RefreshUI()
    {
        this.EndingImageUI.SetTexture(this.ChpaterData.PreviewContent, this.ChpaterData.EndingImage);
    }

    public void MaskOnFinishEvent()
    {
        this.EndingImageUI.SetColliderEnable(true);
    }

    public void ClickEvent()
    {
        if (this.OnFinish != null)
        {
            this.OnFinish();
        }
        // Destroy runs after the callback, so OnFinish can still reach the displayer. Unity
        // removes the object at the end of the frame.
        UnityEngine.Object.Destroy(this.EndingImageUI.gameObject);
    }

    private StoryOutfitMission FindNextChapterDetail()
    {
        StoryOutfitMissionDAO outfitMissionDAO = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO;
        int nid = outfitMissionDAO.NextChapterID(this.ChpaterData);
        StoryOutfitMission chapterDetail = outfitMissionDAO.FindOutfitMissionByChapterID(nid);
        return chapterDetail;
    }
}
