/*
 * Fetches a ranking list, either for an outfit mission or for a vogue event, and builds the museum
 * rank UI from it. It pushes a DestroySelfRStrategy onto ReturnStacker whose callback invokes
 * OnFinished.
 */
using System;
using PL.Network;
using Assets.Script.DataAccess.DataStruct;


public class RequestRankingService  {

    public Action OnFinished;
    public RequestRankingService(Action onFinished)
    {
        this.OnFinished = onFinished;
    }
    ~RequestRankingService()
    {
        OnFinished = null;
    }
	private string bg;
    /// <summary>
    /// The mission request identifies the player and device, and the result is shown with isRunway
    /// false.
    /// </summary>
    public void LoadMissionRanking(int missionID)
    {
        bg="主題底圖";
        GetOutfitMissionRankListAPI.Send body = new GetOutfitMissionRankListAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            mission_id = missionID,
        };
        GetOutfitMissionRankListAPI request = new GetOutfitMissionRankListAPI(body);
        request.onSuccess = delegate(GetOutfitMissionRankListAPI.Response data)
        {
            CreateMuseumRank(missionID, false, data.allData);
        };

        APINetworkService.RequestProcedual(request);
    }

    public void LoadVogueRanking(int vogueID)
    {
		bg="舞台底圖";
        // This body carries only vogue_id, unlike the mission request, and the result is shown
        // with isRunway true.
        GetVogueTop10ListAPI.Send body = new GetVogueTop10ListAPI.Send
        {
            vogue_id = vogueID,
        };
        GetVogueTop10ListAPI request = new GetVogueTop10ListAPI(body);
        request.onSuccess = delegate(GetVogueTop10ListAPI.Response data)
        {
            CreateMuseumRank(vogueID, true, data.allData);
        };
        APINetworkService.RequestProcedual(request);
    }

    private void CreateMuseumRank(int id ,bool isRunway , System.Collections.Generic.List<RankPlayerData> rankList)
    {
        string prefab = GlobalResourcesPath.MuseumPrefab + "MuseumRank";
        var museumRank = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load(prefab)) as UnityEngine.GameObject;
        var rankUI = museumRank.GetComponent<MuseumRankUIController>();
        rankUI.Init(id, isRunway, rankList);
        // The callback reads this.OnFinished when it runs, not when it was registered, so the
        // field's value at that time is what gets called; a null field is skipped.
        ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(museumRank,delegate() { 
            if (this.OnFinished!=null)
            {
                this.OnFinished();
            }
        
        } ));
    }
}
