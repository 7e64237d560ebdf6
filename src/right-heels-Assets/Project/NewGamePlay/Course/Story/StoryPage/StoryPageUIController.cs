/*
 * Decides at startup whether the story page opens on its story panel or on a chapter list, using a
 * TransferChapterEntity left in the scene. When such an entity exists and GoStory is false, the
 * panel is hidden and both controllers are initialised with the entity's IDs. A return strategy is
 * then pushed that shows the panel again.
 */
using System;
using UnityEngine;

public class StoryPageUIController : MonoBehaviour
{
    public StoryPageUI stroyPageUI;

    public StoryUIController storyUIController;

    public ChapterListUIController chapterListUIController;

    public ArrowEffectController clickHintController;

    private void Start()
    {
        this.Init();
    }

    public Action<bool> switchStoryUI
    {
        get
        {
            return stroyPageUI.SwitchStoryPanel;
        }
    }

    public Action clickHintDestroy
    {
        get
        {
            return clickHintController.DestroyArrow;
        }
    }

    public void Init()
    {
        this.CheckChapterEntity();
    }

    private void CheckChapterEntity()
    {
        stroyPageUI.SwitchStoryPanel(true);
        TransferChapterEntity entity = FindObjectOfType<TransferChapterEntity>();
        if (entity != null && !entity.GoStory)
        {
            if (!entity.GoStory)
            {
                stroyPageUI.SwitchStoryPanel(false);
                storyUIController.Init(entity.StoryID);
                chapterListUIController.Init(entity.StoryID, entity.ChapterID);
                ReturnStacker.AddReturnStrategy(new DelegateRStrategy(delegate
                {
                    stroyPageUI.SwitchStoryPanel(true);
                }));
            }
            // The entity is destroyed once it has been read, so a later search cannot reuse it.
            Destroy(entity.gameObject);
        }
    }
}
