/*
 * One chapter entry in the chapter list. Callers fill its labels, lock icon, love sprites and
 * reading marker through the setters, and a click opens a dialog for the chapter. Awake caches the
 * sprites under lovesRoot and the tab's BoxCollider, so SetLovesSprite and SetBoxColliderActive
 * work only after Awake has run. Clicking looks up the chapter's outfit mission and hidden-chapter
 * record by ChapterID and picks the dialog factory from them.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
public class ChapterTabUI : MonoBehaviour
{
    private List<UISprite> loveSpriteList;
    private BoxCollider colliderTab;

    public UILabel titleLabel;
    public UILabel contentLabel;
    public UILabel unlockLabel;
    public UISprite readedMarkSprite;
    public GameObject lockIcon;
    public GameObject lovesRoot;
    public GameObject readingObj;

    public bool HasInit {get;set;}
    public int ChapterID { get; set; }
	void Awake() 
    {
       loveSpriteList = lovesRoot.GetComponentsInChildren<UISprite>().ToList<UISprite>();
       colliderTab = GetComponent<BoxCollider>();
       HasInit = false;
	}
    public void OnClickEvent()
    {
        CreateDialog();
    }

	public void SetTitleLabel(string text)
    {
        titleLabel.text = text;
    }

    public void SetContentLabel(string text)
    {
        contentLabel.text = text;
    }
    public void SetUnlockLabel(string text)
    {
        unlockLabel.text = text;
    }
    public void SetIconSprite(string name)
    {
        readedMarkSprite.spriteName = name;
    }
    public void SetLockSprite(bool enable)
    {
        lockIcon.SetActive(enable);
    }
    /// <summary>
    /// Changes the first number love sprites, in child order, to the sprite name below. The loop
    /// stops at the sprite count, so 5 with 3 sprites changes 3. Sprites at index number or above
    /// keep their current sprite, so a lower count does not reset them.
    /// </summary>
    public void SetLovesSprite(int number)
    {
        for (int i = 0; i < number; i++)
        {
            if (i >= loveSpriteList.Count)
            {
                break;
            }
            loveSpriteList[i].spriteName = "story_015";
        }
    }
    public void SetLovesRootActive(bool enable)
    {
        lovesRoot.SetActive(enable);
    }
    public void SetReadingObjActive(bool enable)
    {
        readingObj.SetActive(enable);
    }
    public void SetBoxColliderActive(bool enable)
    {
        colliderTab.enabled = enable;
    }

    private void CreateDialog()
    {
        StoryOutfitMissionDAO missionDAO = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO;
        StoryOutfitMission missionData = missionDAO.FindOutfitMissionByChapterID(ChapterID);
        HideChapterDAO hideChapterDAO = DAOFactory.GetDAO(DAOType.HideChapter) as HideChapterDAO;
        HideChapter hideChapter = hideChapterDAO.FindHideChpater(ChapterID);

        AbstractDialogFactory dialogFactory;
        // A hidden-chapter record whose is_hide is false gets the unlock dialog. No record, or a
        // record still marked hidden, gets the normal dialog with LevelState.EnterLevel.
        if (hideChapter != null && !hideChapter.is_hide) 
        {
            dialogFactory = new HideChapterUnlockDialogFactory(missionData, null);
        }
        else
        { 
            dialogFactory = new NormalChapterDialogFactory(missionData, LevelState.EnterLevel, null);
        }
        dialogFactory.CreateDialog();
    }
}
