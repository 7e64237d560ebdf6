/*
 * Plain controller that redraws one town building's outfit-place screen, using the displayer,
 * scroll view and grid taken from its manager. RefreshUI looks up the player's record for the
 * building ID. It loads that building's places and keeps those whose open level the player's
 * building level has reached. It then fills the title, level, stars and opened/total count.
 * Finally it destroys the place items under the grid, creates one item per place and hands them to
 * ThemeOutfitPlaceController for the rank request. When no player record exists, the data already
 * held is reused; initially that is an empty PlayerTown and empty lists.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Script.DataAccess;
using PL.Scene.VogueUI;


public class ThemeOutfitBuildingController{
	
	private ThemeOutfitBuildingDisplayer Displayer;
	private List<ThemeOutfitPlace> PlaceList;
	private List<ThemeOutfitPlace> OpenedPlaceList;	
	private PlayerTown PlayerTownData;
	
	private UIScrollView ScrollView;
	private UIGrid Grid;
	private int BuildingID;
	
	public ThemeOutfitBuildingController(ThemeOutfitBuildingManager manager, int id){
		 Displayer = manager.Displayer;
		 PlayerTownData = new PlayerTown();
		 PlaceList = new List<ThemeOutfitPlace>();
		 OpenedPlaceList = new List<ThemeOutfitPlace>();
		 ScrollView = manager.ScrollView;
		 Grid = manager.Grid;
		 BuildingID = id;
	}
	
	~ThemeOutfitBuildingController(){
		Displayer = null;
		PlayerTownData = null;
		PlaceList = null;
		OpenedPlaceList = null;
		ScrollView = null;
		Grid = null;
	}
	
	public void RefreshUI(){
		SetData();
		SetUIDisplayer();
		DestroyPlaceList();
		CreatePlaceList();
	}
	
	private void SetData(){
		PlayerTownDAO playertowndao = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerTown) as PlayerTownDAO;
		ThemeOutfitPlaceDAO outfitplacedao = DAOFactory.GetDAO(DAOType.ThemeOutfitPlace) as ThemeOutfitPlaceDAO;

		PlayerTown playertown = playertowndao.SearchPlayerTownByBuildingID(BuildingID);
		
		if(playertown != null){
			PlayerTownData = playertown;
			PlaceList = outfitplacedao.SearchOutfitPlaceByBuildingID(PlayerTownData.BuildingID);
			OpenedPlaceList = SearchOpenedOutfitPlace(PlaceList, PlayerTownData.Level);
		}
	}
	
	private void SetUIDisplayer(){
		TownBuildingDAO townbuildingdao = DAOFactory.GetDAO(DAOType.TownBuilding) as TownBuildingDAO;
		TownBuilding townbuilding = townbuildingdao.FindTownBuildingByBuildingID(PlayerTownData.BuildingID);
		
		Displayer.SetTitle(townbuilding.Name);
		Displayer.SetLevel(PlayerTownData.Level);
		Displayer.SetTagsNumber(OpenedPlaceList.Count, PlaceList.Count);
		Displayer.SetStars(PlayerTownData.Level);
	}
	
	private void CreatePlaceList(){
		CreateOutfitPlaceService creater = new CreateOutfitPlaceService(ScrollView, Grid.gameObject);
		var list = creater.CreateItem(PlaceList.Count);
		
		// Items and OpenedPlaceList are paired by index, so only the first OpenedPlaceList.Count
		// items are filled; the items made for locked places stay as created.
		ThemeOutfitPlaceController plController = new ThemeOutfitPlaceController(list, OpenedPlaceList);
		plController.RankRequestServer();
	}
	
	private void DestroyPlaceList(){
		var list = Grid.GetComponentsInChildren<OutfitPlaceDisplayer>().ToList();
		foreach(OutfitPlaceDisplayer displayer in list){
			UnityEngine.Object.Destroy(displayer.gameObject);
		}
	}
	
	/// <summary>
	/// Example: with places at open levels 1, 3 and 5 and a building level of 3, the first two are
	/// kept in their input order.
	/// </summary>
	private List<ThemeOutfitPlace> SearchOpenedOutfitPlace(List<ThemeOutfitPlace> list, int level){
		List<ThemeOutfitPlace> result = new List<ThemeOutfitPlace>();
		
		foreach(ThemeOutfitPlace place in list){
			if(place.OpenLevel <= level){
				result.Add(place);
			}
		}
		
		return result;
	}
}
