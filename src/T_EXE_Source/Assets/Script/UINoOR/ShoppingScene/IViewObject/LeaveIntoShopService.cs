/*
 * Constructing it moves the player into a shop. It creates a GameObject holding a
 * StoreDataTransferEntity with the store ID and keeps it across scene loads. It then registers a
 * return to TownPage and loads LoadingPage with ShopPage queued as the next scene.
 */
using UnityEngine;

public class LeaveIntoShopService
{
    #region Entity Transfer

    private int StoreID;

    public LeaveIntoShopService(int storeID)
    {
        StoreID = storeID;

        CreateEntity();
        LoadScene();
    }

    private void CreateEntity()
    {
        GameObject EntityObj = new GameObject("StoreID");
        IntoShopDataSetting(ref EntityObj);
        // Without DontDestroyOnLoad the object would be destroyed by the scene change, taking the
        // store ID with it.
        Object.DontDestroyOnLoad(EntityObj.gameObject);
    }

    private void IntoShopDataSetting(ref GameObject entityObj)
    {
        StoreDataTransferEntity component = entityObj.AddComponent<StoreDataTransferEntity>();
        component.StoryID = StoreID;
    }

    private void LoadScene()
    {
        ReturnStacker.AddReturnStrategy(new LoadSceneRStrategy("TownPage"));
        SceneInfo.LoadNextScene = "ShopPage";
        Application.LoadLevel("LoadingPage");
    }

    #endregion
}
