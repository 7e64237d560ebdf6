/*
 * Fills the town's building slots from the player's building records. For each record it looks up
 * the building's static data. It then gives the displayer at the record's Slot index the building
 * ID, visibility, click handler, name and icon. Slots with no record are not touched. A click
 * creates a TownSelectBuildingService for that building ID and this controller's TownManager.
 */
using System.Collections.Generic;
using System;
using Assets.Script.DataAccess;
using PL.Scene.Town;


namespace Assets.Script.Application.Controller.Town{
	public class TownController{
		
		private TownManager TownManager;
		private PlayerTownDAO PlayerTownDAO;
		private List<TownBuildingDisplayer> DisplayerList;

		public TownController(PlayerTownDAO dao, List<TownBuildingDisplayer> displayers, TownManager manager){
			PlayerTownDAO = dao;
			DisplayerList = displayers;
			TownManager = manager;
		}
		
		~TownController(){
			PlayerTownDAO = null;
			DisplayerList = null;
			TownManager = null;
		}
		
		public void refresh(){
			SetBuildingDisplayer();
		}
		
		private void SetBuildingDisplayer(){
			TownBuildingDAO townbuildingdao = DAOFactory.GetDAO(DAOType.TownBuilding) as TownBuildingDAO;

			List<PlayerTown> list = PlayerTownDAO.GetPlayerTownList();
			
			foreach(PlayerTown playertown in list){
				TownBuilding townbuilding = townbuildingdao.FindTownBuildingByBuildingID(playertown.BuildingID);
				string[] sprite = SplitSpriteName(townbuilding.SpritePath);
				
				DisplayerList[playertown.Slot].BuildingID = playertown.BuildingID;
				DisplayerList[playertown.Slot].SetActive(true);
				DisplayerList[playertown.Slot].SetOnClickEvent(OnClickEvent);
				DisplayerList[playertown.Slot].SetName(townbuilding.Name);
				DisplayerList[playertown.Slot].SetIcon(sprite[0], sprite[1]);
			}
		}
		
		/// <summary>
		/// Example: "a,b" gives ["a", "b"], and the first two entries go to SetIcon.
		/// </summary>
		private string[] SplitSpriteName(string input){
			string[] result = input.Split(',');
			return result;	
		}
		
		private void OnClickEvent(int id){
			TownSelectBuildingService service = new TownSelectBuildingService(id, TownManager);
			service.SelectBuildingEvent();
		}
	}
}
