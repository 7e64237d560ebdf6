/*
 * Loads asset bundles one at a time through a queue. Load turns a bundle name into an
 * AssetLoadCoroutine request that holds the bundle data, the callbacks and a loading-view flag,
 * appends it to the shared list, and starts Loading unless it is already running. Loading takes
 * requests from the front until the list is empty, including requests added while it runs, and
 * then hides the loading view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AssetLoadCoroutine
{
    private AssetBundleData data;
    public bool isOpenLoading;

    public AssetLoadCoroutine(AssetBundleData data, Action<AssetBundleTool> onComplete, Action onFailure, bool isOpenLoading)
    {
        this.data = data;
        this.OnComplete = onComplete;
        this.OnFailure = onFailure;
        this.isOpenLoading = isOpenLoading;
    }

    public int Version
    {
        get { return data.version; }
    }

    public string Url
    {
        get { return data.Path; }
    }

    public string Name
    {
        get { return data.name; }
    }
    
    public Action<AssetBundleTool> OnComplete;
    public Action OnFailure;
}


/// <summary>
/// 因 Bundle 下載不能即時保障資源完整性, 因此需佇列保障單一下載作業.
/// </summary>
public class AssetBundleService : MonoBehaviour 
{
    /// <summary>
    /// Set in Start; Load goes through it, so Load only works after this component has started.
    /// </summary>
    private static AssetBundleService Ins;
    private bool isWorking;

    private List<AssetLoadCoroutine> listCoroutine = new List<AssetLoadCoroutine>();

    protected static int AutoIncrement = 1;

    /// <summary>
    /// 要求 AssetBundle 資料, 需指定 assetbundle list 中的名稱 ex. cutin_00.
    /// </summary>
    public static void Load(string name, Action<AssetBundleTool> onComplete, bool isOpenLoading = true, Action onFailure = null)
    {
        AssetBundleDAO dao = (AssetBundleDAO) DAOFactory.GetDAO(DAOType.AssetBundleTexture);

        AssetBundleData v = dao.FindItem(name);
        // An unknown name is dropped, and neither callback is called.
        if (v == null) return;

        Ins.listCoroutine.Add(new AssetLoadCoroutine(v, onComplete, onFailure, isOpenLoading));
        Ins.Begin();
    }

    void Start() 
    {
        Ins = this;
    }

    private void Begin()
    {
        if (isWorking) return;

        isWorking = true;
        StartCoroutine(Loading());
    }


    private IEnumerator Loading()
    {
        while (listCoroutine.Count > 0) {
            AssetLoadCoroutine coroutine = listCoroutine[0];
            listCoroutine.RemoveAt(0);

            if (coroutine.isOpenLoading) LoadingView.Enable(false, true);
            int id = AutoIncrement++;

            // 進入載入前檢查資源是否已下載.
            if (!Caching.IsVersionCached(coroutine.Url, coroutine.Version))
            {
                // The loading screen is expected to have cached every bundle already; a miss is
                // logged, and the call below still fetches the bundle.
                LoadingView.Enable(true, false);
                Debug.LogError(coroutine.Url + " AssetBundle 檔案不存在必須重新下載! 該情況不應該發生! 請檢查是否有在 Loading 畫面中添加載入. ");
            }

            WWW www = WWW.LoadFromCacheOrDownload(coroutine.Url, coroutine.Version);
            yield return www;
            
            if (string.IsNullOrEmpty(www.error)) {
                // The bundle is unloaded as soon as OnComplete returns, so the callback must load
                // what it needs from the AssetBundleTool before it returns.
                if (coroutine.OnComplete != null) 
                    coroutine.OnComplete(new AssetBundleTool(coroutine.Name , www.assetBundle));

                www.assetBundle.Unload(false);
            }
            else
            {
                if (coroutine.OnFailure != null) coroutine.OnFailure();
            }
        }

        LoadingView.Disable();
        isWorking = false;
    }


}
