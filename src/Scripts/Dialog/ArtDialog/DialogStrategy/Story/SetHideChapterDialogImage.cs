/*
 * Loads the hidden chapter's dialog image from Resources and assigns it as the main texture of a
 * UITexture.
 */
using UnityEngine;
using UnityEngine;
public class SetHideChapterDialogImage : IDialogStategy
{
	/*-------------Set Hide Chapter Dialog Image---------------
	 * 為Chapter Dialog當中的Hide Chapter，設定要顯示的圖片
	 * 
	 * 2013.11.23
	 * ----------------------------------------------------------*/

    UITexture Image;
    StoryOutfitMission ChapterData;
	
	public SetHideChapterDialogImage(UITexture image, StoryOutfitMission chapterData)
	{
        this.Image = image;
        this.ChapterData = chapterData;
	}

	public void DispalyUI()
    {
        // The path is the story resource root, then HideChapter/, then the DialogImage name from
        // the chapter's hidden-chapter record. Resources.Load returns null when nothing exists at
        // that path.
        string path = GlobalResourcesPath.Story + "HideChapter/" + FindHideChapterData().DialogImage;
        Texture texture = Resources.Load<Texture>(path);
        this.Image.mainTexture = texture;
	}

    /// <summary>
    /// Fetches the hidden-chapter record keyed by the chapter's ChapterID, once per DispalyUI call.
    /// </summary>
    private HideChapter FindHideChapterData()
    {
        HideChapterDAO dao = DAOFactory.GetDAO(DAOType.HideChapter) as HideChapterDAO;
        HideChapter hide = dao.FindHideChpater(ChapterData.ChapterID);
        return hide;
    }
}
