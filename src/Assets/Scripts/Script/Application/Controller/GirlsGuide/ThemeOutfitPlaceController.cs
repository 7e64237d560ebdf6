/*
 * Fills outfit-place list items in two steps. RankRequestServer sends each place's mission ID to
 * the server. When the rank list arrives, each place's item gets the open background, its ID,
 * title and click handler. It also gets a rank icon when the rank calculation returns at least two
 * values. Items and places are matched by index, so the item list must be at least as long as the
 * place list. A click turns that item's label red and the previous one black, then passes the
 * matching place to the ThemeOutfitBuildingManager found in the scene.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Script.DataAccess;
using PL.Scene.VogueUI;


public class ThemeOutfitPlaceController {
	
	private List<OutfitPlaceDisplayer> DisplayerList;
	private List<ThemeOutfitPlace> PlaceList;
	private ThemeOutfitPlaceRankList RankList;
	
	private UILabel CurrentChose;
	
	public ThemeOutfitPlaceController(List<OutfitPlaceDisplayer> displayer, List<ThemeOutfitPlace> placelist){
		DisplayerList = displayer;
		PlaceList = placelist;
	}
	
	~ThemeOutfitPlaceController(){
		DisplayerList = null;
	}

	public void RankRequestServer(){
		List<int> list = GetPlaceMissionIDList();
		RequestOutfitPlaceService service = new RequestOutfitPlaceService();
		
		service.RankRequestServer(list, RequestOnfinish);
	}
	
	private void SetUIDisplayer(){
		CountRankToLevelService service = new CountRankToLevelService(RankList);

		for(int i = 0; i < PlaceList.Count; i++){
			// A null place is skipped, leaving the item at that index unfilled.
			if(PlaceList[i] == null){
				continue;
			}
            var rank = service.CountRankToLevel(PlaceList[i]);
            DisplayerList[i].SetBackground(true, "列表框_開放");
			DisplayerList[i].SetPlaceID(PlaceList[i].OutfitPlaceID);
			DisplayerList[i].SetTitle(PlaceList[i].Name);
			DisplayerList[i].OnClick += ClickEvent;
            if(rank.Count > 1){
                DisplayerList[i].SetRankIcon(rank[0], rank[1]);
            }
		}
	}
	
	private void ClickEvent(int placeid, UILabel currentchose){
		currentchose.color = Color.red;
        if(CurrentChose != null && CurrentChose != currentchose){
            CurrentChose.color = Color.black;
        }
		CurrentChose = currentchose;
		
		ThemeOutfitPlace place = PlaceList.Find(e=> e.OutfitPlaceID.Equals(placeid));
		
		ThemeOutfitBuildingManager manager = UnityEngine.Object.FindObjectOfType<ThemeOutfitBuildingManager>();
		if(manager == null){
			return ;
		}
		manager.ClickPlaceEvent(place);
	}
	
	private List<int> GetPlaceMissionIDList(){
		List<int> list = new List<int>();
		
		foreach(ThemeOutfitPlace place in PlaceList){
			list.Add(place.MissionID);
		}		
		
		return list;
	}
	
	private void RequestOnfinish(ThemeOutfitPlaceRankList data){
		RankList = data;
		RankList.ToString();
		SetUIDisplayer();
	}
}
