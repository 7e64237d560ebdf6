/*
 * Builds the story CG album's rows and badge counts. GetHavingStoryCG walks a story's
 * outfit-mission chapters and joins each chapter's storycg row, item icon, talk-stage title and
 * content into ShowPhotoData. Ownership in those rows comes from the cg_story items cached in
 * havingCG, and the watched flag comes from CGPhotoLockDAO. NewSum counts rows that are owned but
 * not watched, and NewClick marks a chapter watched. UnlockCG asks the server for a chapter's CG
 * and reloads the held-item and chapter-record proxy DAOs when the request succeeds.
 */
using System.Collections.Generic;
using Assets.Script.DataAccess;
using PL.Network;

/// <summary>
/// 故事 CG 相簿: 玩家擁有的 CG (cg_story 道具), 各故事的 CG, 解鎖章節 CG, 看過的 CG 記錄 (CGPhotoLockDAO)
/// </summary>
public class CGPhotoService
{
    private List<HavingItemData> havingCG;

    public List<HavingItemData> HavingCG()
    {
        HavingItemDAO itemDAO = DAOFactory.GetProxyDAO(ProxyDAOType.HavingItem) as HavingItemDAO;
        havingCG = itemDAO.FindItemsByType(ItemType.cg_story);
        return havingCG;
    }

    /// <summary>
    /// 故事各章節的 CG (storycg 表), 是否擁有, 是否看過
    /// </summary>
    public List<ShowPhotoData> GetHavingStoryCG(int storyID)
    {
        // Ownership is read from the list cached on this instance. The proxy DAO is queried only
        // on first use or when HavingCG is called again.
        if (havingCG == null)
            HavingCG();
        StoryOutfitMissionDAO storyDAO = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO;
        StoryCGDAO cgDAO = DAOFactory.GetDAO(DAOType.StoryCG) as StoryCGDAO;
        TalkStageDAO talkDAO = DAOFactory.GetDAO(DAOType.TalkStage) as TalkStageDAO;
        ItemDAO itemDAO = DAOFactory.GetDAO(DAOType.Item) as ItemDAO;
        CGPhotoLockDAO lockDAO = DAOFactory.GetDAO(DAOType.CGPhotoLock) as CGPhotoLockDAO;

        List<ShowPhotoData> result = new List<ShowPhotoData>();
        foreach (StoryOutfitMission chapter in storyDAO.FindOutfitMissionByStoryID(storyID))
        {
            StoryCGData cg = cgDAO.FindData(chapter.ChapterID);
            // A chapter with no CG row adds no entry, so the result can be shorter than the
            // chapter list, or empty.
            if (cg == null)
                continue;
            Assets.Script.DataAccess.DataStruct.TalkStage talk = talkDAO.FindTalkStage(chapter.TalkID);
            // isHaving matches by item ID against the held items, while isUnlock is only the
            // watched record, so a row can be unlocked without being owned.
            result.Add(new ShowPhotoData
            {
                ChapterID = chapter.ChapterID,
                PhotoName = itemDAO.FindItem(cg.ItemID).icon,
                ChapterPart = talk.Title,
                ChapterName = talk.Content,
                isHaving = havingCG.Exists(e => e.itemID == cg.ItemID),
                isUnlock = lockDAO.IsWatched(chapter.ChapterID),
            });
        }
        return result;
    }

    /// <summary>
    /// 章節結束: 取得該章的 CG, 重新讀取擁有的道具與章節記錄
    /// </summary>
    public void UnlockCG(int chapterID)
    {
        GetPlayerStoryCGAPI api = new GetPlayerStoryCGAPI(new GetPlayerStoryCGAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            chapter_id = chapterID,
        });
        api.onSuccess = delegate(GetPlayerStoryCGAPI.Response response)
        {
            // Reloading these two proxy DAOs lets a later HavingCG call pick up the new CG.
            ReLoadDAOService.ReLoadDAOList(new List<ProxyDAOType> { ProxyDAOType.HavingItem, ProxyDAOType.ChapterRecord }, null);
        };
        APINetworkService.RequestProcedual(api);
    }

    public void NewClick(int chapterID)
    {
        CGPhotoLockDAO lockDAO = DAOFactory.GetDAO(DAOType.CGPhotoLock) as CGPhotoLockDAO;
        lockDAO.SetWatched(chapterID);
    }

    /// <summary>
    /// 故事中擁有但還沒看過的 CG 數
    /// </summary>
    public int NewSum(int storyID)
    {
        // Example: three CG rows, two of them owned and one of those watched, gives 1.
        return GetHavingStoryCG(storyID).FindAll(e => e.isHaving && !e.isUnlock).Count;
    }
}
