/*
 * Moves to the chapter list. The constructor records the chapter id and creates a persistent
 * object carrying a ChapterListEntity with that id. It then opens the loading page with
 * StoryMission queued as the next scene.
 */
using Assets.Script.DataAccess;
using UnityEngine;

public class DiaryPageTranferService
{
    protected int ChapterID ;

    public DiaryPageTranferService(int chapterid)
    {
        ChapterID = chapterid ;
        CreateEntity();
        LoadScene() ;
    }

    private void CreateEntity()
    {
        GameObject entityObj = new GameObject("ChapterListEntity");
        TransferEntitySetting(ref entityObj);
        // DontDestroyOnLoad keeps the entity alive across the scene load, so the next scene can
        // read it.
        Object.DontDestroyOnLoad(entityObj.gameObject);
    }

    protected void TransferEntitySetting(ref GameObject entityObj)
    {
        ChapterListEntity entity = entityObj.AddComponent<ChapterListEntity>() ;
        entity.AssignData(ChapterID);
    }
    private void LoadScene()
    {
        SceneInfo.LoadNextScene = "StoryMission" ;
        Application.LoadLevel ("LoadingPage");
    }
}
