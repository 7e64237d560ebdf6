/*
 * Base class for scene transfers driven by LeaveCGData. The constructor stores the data and builds
 * a persistent entity that subclasses fill in. It then loads the scene named by GetSceneName
 * directly.
 */
using Assets.Script.DataAccess;
using UnityEngine;

public abstract class DiaryCGTranferService 
{
    protected LeaveCGData ChapterData ;

    public DiaryCGTranferService(LeaveCGData chapterData)
    {
        // Assigned before CreateEntity because the overrides read ChapterData while the base
        // constructor is still running.
        ChapterData = chapterData ;
        CreateEntity();
        LoadScene() ;
    }

    ~DiaryCGTranferService()
    {
        ChapterData = null;
    }

    private void CreateEntity()
    {
        GameObject entityObj = new GameObject("DiarySceneTranferEntity");
        TransferEntitySetting(ref entityObj);
        Object.DontDestroyOnLoad(entityObj.gameObject);
    }

    private void LoadScene()
    {
        Application.LoadLevel (GetSceneName ());
    }
    protected abstract void TransferEntitySetting(ref GameObject entityObj);
    protected abstract string GetSceneName();

}
