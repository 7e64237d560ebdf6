/*
 * Turns a tap on a town building into the screen for that building. The constructor looks up the
 * building record by ID, and SelectBuildingEvent picks a loader by the record's building type and
 * then hides the TownManager object. Most loaders instantiate a UI prefab and push a
 * DestroySelfRStrategy onto ReturnStacker, so going back destroys that UI. The store and super
 * mall routes pass OpenTownView as the strategy's callback, while the fashion battle and
 * leaderboard routes hand OpenTownView to the UI's DestroyEvent instead. OpenTownView is the
 * shared path that shows the town and its main menu again.
 */
using UnityEngine;
using PL;
using PL.Scene.VogueUI;

namespace PL.Scene.Town
{
		public class TownSelectBuildingService
		{
				TownBuilding BuildingDetail;
				TownManager TownManager;

				public TownSelectBuildingService (int id, TownManager manager)
				{
						TownBuildingDAO DAO = (TownBuildingDAO)DAOFactory.GetDAO (DAOType.TownBuilding);
						// The record is looked up once, here. Its TownBuildingType drives
						// SelectBuildingEvent and its TownBuildingID goes to the loaders that need
						// it.
						BuildingDetail = DAO.FindTownBuildingByBuildingID (id);
						this.TownManager = manager;
				}

				~TownSelectBuildingService ()
				{
						BuildingDetail = null;
						this.TownManager = null;
				}

				public void SelectBuildingEvent ()
				{
						switch (BuildingDetail.TownBuildingType) {
						case TownBuildingType.OutfitBuilding:
								CreateThemeOutfitMission ();
								break;
						case TownBuildingType.Store:
								CreateStore ();
								break;
						case TownBuildingType.LeaderBoard:
								CreateLeaderBoard ();
								break;
						case TownBuildingType.FashionBattle:
								CreateFashionBattle ();
								break;
						case TownBuildingType.Community:
								CreateSuperMall ();
								break;
						}
						// Runs after the switch, so the town is hidden once the chosen UI exists;
						// OpenTownView reverses this.
						TownManager.gameObject.SetActive (false);
				}
		
				private void CreateThemeOutfitMission ()
				{
						GameObject Prefab = (GameObject)Resources.Load (GlobalResourcesPath.TownPrefab + "ThemeOutfitBuilding");
						GameObject Instantiate = (GameObject)GameObject.Instantiate (Prefab);
						ThemeOutfitBuildingManager BuildingManager = Instantiate.GetComponent<ThemeOutfitBuildingManager> ();
						if (BuildingManager != null) {
								BuildingManager.SetBuildingID (BuildingDetail.TownBuildingID);
								BuildingManager.RefreshUI ();
						}
				}
				
				private void CreateStore ()
				{
						StoreDAO DAO = (StoreDAO)DAOFactory.GetDAO (DAOType.Store);
						Store data = DAO.FindStoreByBuildingID (BuildingDetail.TownBuildingID);

						LoadApparelService storeService = new LoadApparelService (data.storeID, null);
						storeService.LoadApparelController ();
						// storeService.apparelObj is read here as an argument, so
						// LoadApparelController must have run first; the strategy holds the object
						// that exists at this moment.
						ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(storeService.apparelObj, OpenTownView));
				}

				private void CreateSuperMall ()
				{
						//Load SuperMall
						LoadSuperMallService mallService = new LoadSuperMallService (BuildingDetail.TownBuildingID, null);
						mallService.LoadSuperMallController ();
						ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(mallService.superMallObj, OpenTownView));
				}

				private void CreateFashionBattle ()
				{
					GameObject Prefab = (GameObject)Resources.Load (GlobalResourcesPath.TownPrefab + "VogueUIRoot");
					GameObject Instantiate = (GameObject)GameObject.Instantiate (Prefab);
					global::VogueUI VogueUI = Instantiate.GetComponent<global::VogueUI> ();
					if (VogueUI != null) {
						VogueUI.SetMainMenu (TownManager.MainMenu);
						// Closing the vogue UI shows the town again through DestroyEvent, while
						// the return strategy below calls the UI's own back handler.
						VogueUI.VogueUIController.DestroyEvent = OpenTownView;
						ReturnStacker.AddReturnStrategy (new DestroySelfRStrategy (Instantiate, VogueUI.OnClickBackEvent));
					}
				}

				private void CreateLeaderBoard ()
				{
						GameObject Prefab = (GameObject)Resources.Load (GlobalResourcesPath.TownPrefab + "MuseumUIRoot");
						GameObject Instantiate = (GameObject)GameObject.Instantiate (Prefab);
						MuseumUIController controller = Instantiate.GetComponent<MuseumUI>().UIController;
						// Same split as the fashion battle: DestroyEvent shows the town again, and
						// the return strategy runs the museum controller's exit handler.
						controller.DestroyEvent = new System.Action(OpenTownView);
						ReturnStacker.AddReturnStrategy (new DestroySelfRStrategy (Instantiate, controller.ClickExitEvent));
				}

				/// <summary>
				/// Shared callback for every route back to the town: it reactivates the TownManager
				/// object hidden in SelectBuildingEvent and turns its main menu on.
				/// </summary>
				private void OpenTownView ()
				{
						TownManager.gameObject.SetActive (true);
						TownManager.SetMainMenuActive (true);
				}

				private void LoadScene (string name)
				{
						SceneInfo.LoadNextScene = name;
						Application.LoadLevel ("LoadingPage");
				}
		}
}
