/*
 * Collects asset-bundle names for a loading screen, then makes sure each one is in Unity's cache,
 * downloading the missing ones and reporting progress from 0 to 1. Callers add names through the
 * static helpers, which follow cloth and item records to an icon name, and then call Begin. All of
 * these go through the instance that Awake stores. The download pass runs as a coroutine and
 * restarts itself while any bundle fails, keeping the progress counter and retry budget across
 * passes.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class AssetBundleCheckVersion : MonoBehaviour 
{
	public static TalkContentList NextTalkContentList;
	public static int NextTalkID;
	
    public static AssetBundleCheckVersion Ins;
    public Action<float> OnProgressChanged;
    
    public static float Progress = 0;
    /// <summary>
    /// Highest success count reached in any pass, so progress does not move backwards when a retry
    /// pass counts again the bundles that are already cached.
    /// </summary>
    private int assetCount;
    
    private List<string> listAssetBundleName = new List<string>();

    /// <summary>
    /// Retry budget shared by all passes: each failed download uses one, and a pass that starts
    /// with none left shows the error dialog instead of downloading.
    /// </summary>
    private int reload = 5;

    /// <summary>
    /// 靜態方法加入資源, 依據規格來自動取得要下載的遊戲資料.
    /// </summary>
    public static void AddCloth(int clothID)
    {
        ClothDAO clothDAO = (ClothDAO)DAOFactory.GetDAO(DAOType.Cloth);
        ClothData c = clothDAO.SearchCloth(clothID);

        AddItemID(c.itemID);
    }

    public static void AddItemID(int itemID)
    {
        ItemDAO itemDAO = (ItemDAO)DAOFactory.GetDAO(DAOType.Item);
        Item d = itemDAO.FindItem(itemID);

        Ins.AddAssetBundleName(d.icon);
    }

    public static void AddName(string name)
    {
        Ins.AddAssetBundleName(name);
    }

    /// <summary>
    /// 開始下載
    /// </summary>
    public static void Begin()
    {
        Ins.StartCoroutine(Ins.CheckVersionAndDownload());
    }
    
    void Awake()
    {
        Progress = 0;
        Ins = this;
    }

    public void AddAssetBundleName(string assetName)
    {
        // 過濾空值.
        if (string.IsNullOrEmpty(assetName)) return;
        
        // 不加入多重資源.
        if (listAssetBundleName.Contains(assetName)) return;

        listAssetBundleName.Add(assetName);
    }

    IEnumerator CheckVersionAndDownload()
    {
        // 添加重試上限, 當超過重試次數後.
        if (reload <= 0)
        {
            ServerMessageDialogFactory dialog = new ServerMessageDialogFactory("資源載入失敗, 請檢查網路是否正常! ", ServerMessageType.LoadingResource, null);
            dialog.CreateDialog();
            yield break;
        }

        if (listAssetBundleName.Count <= 0)
        {
            Progress = 1;
            if (OnProgressChanged != null) OnProgressChanged(Progress);
            yield break;
        }

        // Each success is worth scale. With 4 bundles (0.25 each), a first pass that stores
        // bundles 1, 2 and 4 but fails 3 ends at 0.75 with assetCount 3. On the retry, bundles 1
        // to 3 only bring count back up to 3, and bundle 4 raises progress to 1.
        float scale = (1.0f / listAssetBundleName.Count);
        int count = 0;
        bool isComplete = true;

        AssetBundleDAO dao = (AssetBundleDAO) DAOFactory.GetDAO(DAOType.AssetBundleTexture); 
        foreach(string assetName in listAssetBundleName)
        {
            int version = dao.FindItem(assetName).version;
            string url = dao.FindItem(assetName).Path;
            // The snow bundle is loaded again, even when cached, as long as SpineService.SpineData
            // is null, so that SetException can take its skeleton data from it.
            if(Caching.IsVersionCached(url, version) && !CheckIsException(assetName))
            {
                count++;
                if(count > assetCount)
                {
                    Progress = ++assetCount * scale;
                }
                if(count >= listAssetBundleName.Count)
                {
                    Progress = 1;
                }
                if(OnProgressChanged != null) OnProgressChanged(Progress);
                continue; 
            }
            else
            {
                WWW www = WWW.LoadFromCacheOrDownload(url, version);
                yield return www;
                if (string.IsNullOrEmpty(www.error))
                {
                    count++;
                    if(count > assetCount)
                    {
                        Progress = ++assetCount * scale;
                    }
                    if(count >= listAssetBundleName.Count)
                    {
                        Progress = 1;
                    }
                    if(OnProgressChanged != null) OnProgressChanged(Progress);
                    
                    SetException(www, assetName);

                    // Unload(false) frees the bundle but keeps any objects already loaded from it,
                    // such as the snow skeleton data.
                    www.assetBundle.Unload(false);
                }
                else 
                {
                    isComplete = false;
                    reload--;
                    Debug.LogError(string.Format("AssetBundle {0} Version {1} 下載失敗! 應該是網路異常或伺服器不存在該檔案. ", assetName, version));
                }
            }
        }

        // 當沒有下載完成時重新啟用下載功能, 已完成的資源會被忽略.
        if(!isComplete)
        {
            Begin();
        }
    }

    private bool CheckIsException(string assetName)
    {
        if (assetName == "snow") return SpineService.SpineData == null;
        return false;
    }

    private void SetException(WWW www, string assetName)
    {
        if (assetName == "snow")
        {
            SpineService.SpineData = www.assetBundle.Load("skeleton_SkeletonData") as SkeletonDataAsset;
        }
    }
}
