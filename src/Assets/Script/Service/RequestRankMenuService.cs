/*
 * Fetches last week's winner from the server and opens the building-theme ranking menu. The
 * callback given to the constructor is kept in OnFinished. It runs only when the ReturnStacker
 * strategy built in Theme_S fires, so the caller learns when that menu's return step happens
 * rather than when Theme_S returns.
 */
using System;
using PL.Network;
using Assets.Script.DataAccess.DataStruct;


public class RequestRankMenuService  {

    public Action OnFinished;
    public RequestRankMenuService(Action onFinished)
    {
        this.OnFinished = onFinished;
    }
    ~RequestRankMenuService()
    {
        // The finalizer only drops the callback reference.
        OnFinished = null;
    }

    //上週冠軍(有的話)
    public void GetLastWeek(Action<VoguePlayerData> onFinish)
    {
        GetMuseumWinnerAPI request = new GetMuseumWinnerAPI(new GetMuseumWinnerAPI.Send());
        request.onSuccess = delegate(GetMuseumWinnerAPI.Response data)
        {
            // Only the first entry of allData reaches the callback. With null or empty data, or no
            // callback, nothing is called.
            if (data.allData != null && data.allData.Count > 0 && onFinish != null)
            {
                onFinish(data.allData[0]);
            }
        };
        APINetworkService.RequestProcedual(request);
    }

    //建築的主題地點選單
    public void Theme_S(int buildingID)
    {
        var menuObj = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load(GlobalResourcesPath.MuseumPrefab + "LoaderRankingMenuUI")) as UnityEngine.GameObject;
        LoaderRankingMenuUI menu = menuObj.GetComponent<LoaderRankingMenuUI>();
        // The type and building ID are set before CreateUI is called.
        menu.SetRankingMenuType(RankingMenuType.Theme_S);
        menu.SetBuildingID(buildingID);
        menu.CreateUI();
        // The menu object and a callback that runs OnFinished (if set) are pushed onto
        // ReturnStacker, so the callback is tied to that return step.
        ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(menuObj, delegate() {
            if (this.OnFinished != null)
            {
                this.OnFinished();
            }
        }));
    }
}
