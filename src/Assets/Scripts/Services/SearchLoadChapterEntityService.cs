/*
 * Recovers the chapter to show from the ChapterListEntity that LoadNextChapterService attaches
 * before a scene change, and destroys that entity once it is read. If no entity is found, or it
 * carries no chapter, ChapterData falls back to the first StoryOutfitMission from the DAO.
 */
using UnityEngine;

public class SearchLoadChapterEntityService
{
    public StoryOutfitMission ChapterData { get; set; }

    public SearchLoadChapterEntityService()
    {
        SearchData();
    }

    private bool SearchData()
    {
        ChapterListEntity entity = Object.FindObjectOfType<ChapterListEntity>();

        if (entity == null)
        {
            UseTempData();
            return false;
        }

        this.ChapterData = entity.ChapterData;

        if(this.ChapterData == null)
        {
            UseTempData();
            return false;
        }
        // 刪除實體
        Object.Destroy(entity.gameObject);   // 讀取完成後刪除

        return true;
    }

    /// <summary>
    /// 不成功啟用的
    /// </summary>
    private void UseTempData()
    {
        StoryOutfitMissionDAO dao = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO;
        this.ChapterData = dao.First();
        DAOFactory.DisposeDAO(DAOType.StoryOutfitMission);
    }
}
