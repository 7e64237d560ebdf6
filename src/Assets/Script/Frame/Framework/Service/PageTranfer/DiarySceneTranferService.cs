/*
 * Base class for story scene transfers. The constructor keeps the mission data and builds a
 * persistent entity that subclasses configure. It then clears the return stack and goes through
 * the loading page to the scene that GetSceneName names.
 */
using Assets.Script.DataAccess;
using UnityEngine;

public abstract class DiarySceneTranferService 
{
    protected StoryOutfitMission ChapterData ;

    public DiarySceneTranferService(StoryOutfitMission chapterData)
    {
        ChapterData = chapterData ;
        CreateEntity();
        LoadScene() ;
    }

    ~DiarySceneTranferService()
    {
        ChapterData = null;
    }

    private void CreateEntity()
    {
        GameObject entityObj = new GameObject("DiarySceneTranferEntity");
        TransferEntitySetting(ref entityObj);
        Object.DontDestroyOnLoad(entityObj);
    }

    private void LoadScene()
    {
        // Clearing also refreshes the menu state, so no return history carries over into the new
        // scene.
        ReturnStacker.Clear();
        SceneInfo.LoadNextScene = GetSceneName();
        Application.LoadLevel ("LoadingPage");
    }
    protected abstract void TransferEntitySetting(ref GameObject entityObj);
    protected abstract string GetSceneName();

}
