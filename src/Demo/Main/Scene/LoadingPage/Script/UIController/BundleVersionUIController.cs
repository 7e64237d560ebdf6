/*
 * Reloads the asset bundles listed in ReloadList through the UI's file loader and drives its
 * loading bar. ReLoadData disposes every DAO, hands the list to the loader and starts it. Each
 * finished file is removed from the list, and when none are left ReloadAllOnFinish is invoked.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Script.DataAccess.DataStruct;

public class BundleVersionUIController
{
    private BundleVersionUI BundleVersionUI;
    public List<BundleVersion> ReloadList;
    public int TotalReload { get; set; }

    private BundleVersionList ServerVersion;
    public System.Action ReloadAllOnFinish;

    public BundleVersionUIController(BundleVersionUI displayer)
    {
        BundleVersionUI = displayer;
    }

    ~BundleVersionUIController()
    {
        BundleVersionUI = null;
    }
    //重新載入該版本的所有AssetBundle
    public void ReLoadData()
    {
        DAOFactory.DisposeAllDAO();

        BundleVersionUI.FileLoader.ReloadFileList = ReloadList;
        BundleVersionUI.FileLoader.ReloadOnFinish = new System.Action<BundleVersion>(ReloadOnFinish);
        BundleVersionUI.FileLoader.StartLoadFile();
    }

    private void ReloadOnFinish(BundleVersion removeUrl)
    {
        if (ReloadList == null)
            return;

        ReloadList.Remove(removeUrl);
        SetLoadingBarProgress();
        
        if(ReloadList.Count < 1)
        {
            SaveBundleVersionDAO();
            // After the last file completes, any pending Invoke calls on the UI object are
            // cancelled.
            BundleVersionUI.CancelInvoke();
        }
    }
    
    private void AddReload(BundleVersion input)
    {
        if(ReloadList == null)
        {
            ReloadList = new List<BundleVersion>();
        }
        ReloadList.Add(input);
    }

    private void SaveBundleVersionDAO()
    {
        
        if(ReloadAllOnFinish != null)
        {
            ReloadAllOnFinish();
        }   
    }

    private void SetLoadingBarProgress()
    {
        // TotalReload must be set to the starting list size beforehand. With 4 in total and 3
        // left, progress is (4 - 3) / 4 = 0.25.
        var currnet = (float)TotalReload - (float)ReloadList.Count;
        var percent = currnet / TotalReload;
        BundleVersionUI.LoadingBar.value = percent;
    }

}
