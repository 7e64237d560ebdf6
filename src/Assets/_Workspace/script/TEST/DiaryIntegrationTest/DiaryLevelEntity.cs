/*
 * Prepares chapter 1 for a diary test. In Awake it fetches the mission DAO and the record proxy
 * DAO, starts playing chapter 1 through a record service, and adds a TransferChapterEntity set to
 * story 1, chapter 1. On destroy, only the mission DAO is disposed through the factory.
 */
using UnityEngine;

public class DiaryLevelEntity : MonoBehaviour {
    ChapterRecordService ReocrdService;
    StoryOutfitMissionDAO ChapterDAO;
    ChapterRecordDAO RecordDAO;

    // Use this for initialization
    void Awake () {
        ChapterDAO = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO;
        RecordDAO = DAOFactory.GetProxyDAO(ProxyDAOType.ChapterRecord) as ChapterRecordDAO;
        ReocrdService = new ChapterRecordService(RecordDAO);

        ReocrdService.StartPlayingChapter(ChapterDAO.FindOutfitMissionByChapterID(1));

        SetEntity();
	}

    void SetEntity() {
        // The entity is added after the chapter has started, so anything reading it finds chapter
        // 1 already in play.
        gameObject.AddComponent<TransferChapterEntity>();
        gameObject.GetComponent<TransferChapterEntity>().StoryID = 1;
        gameObject.GetComponent<TransferChapterEntity>().ChapterID = 1;
    }

    void OnDestroy() {
        DAOFactory.DisposeDAO(DAOType.StoryOutfitMission);
    }
}
