/*
 * Scene behaviour for one building's screen. On Awake it finds the TownManager object and hooks
 * the scroll view's drag start. It also registers with the player-town DAO, so UpdataVisual
 * redraws the screen on each notification. SetBuildingID must be called before RefreshUI, because
 * it creates the controller that does the drawing. Clicking a place loads that place's mission and
 * shows the choice panel. Starting the mission hides the town, this screen and the panel until the
 * mission load reports back; then the town and screen are shown again and refreshed.
 */
using UnityEngine;

using Assets.Script.DataAccess;

public class ThemeOutfitBuildingManager : MonoBehaviour, IObservVisual {
    	
	private ThemeOutfitBuildingController ThemeOutfitBuildingController;
	private PlayerTownDAO PlayerTownDAO;
	private OutfitMission OutfitMission;
	
	private GameObject Town;
	private int BuildingID;
	public ThemeOutfitBuildingDisplayer Displayer;
	public TweenAlpha ChoseObject;
	public UIScrollView ScrollView;
	public UIGrid Grid;

	void Awake () {
		Town = UnityEngine.Object.FindObjectOfType<TownManager>().gameObject;
		ScrollView.onDragStarted = OnDragStart;
		PlayerTownDAO = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerTown) as PlayerTownDAO;
		PlayerTownDAO.RegistObserver(this);
	}
	
	void OnDestroy(){
		PlayerTownDAO.RemoveRegister(this);
		ThemeOutfitBuildingController = null;
		PlayerTownDAO = null;
		Displayer = null;
	}
	
	public void SetBuildingID(int id){
		BuildingID = id;
		ThemeOutfitBuildingController = new ThemeOutfitBuildingController(this, BuildingID);
	}
	
	public void RefreshUI(){
		ThemeOutfitBuildingController.RefreshUI();
	}

	public void ClickBackEvent(){
		Town.SetActive(true);
		Destroy(this.gameObject);
	}
	
	public void ClickLevelUpEvent(){
		
	}
	
	public void ClickMissionStartEvent(){
		Town.gameObject.SetActive(false);
        this.gameObject.SetActive(false);
		ChoseObject.gameObject.SetActive(false);
		// OutfitMission is set only in ClickPlaceEvent, so a place must be chosen before the
		// mission can start.
		LoadOutfitMissionService service = new LoadOutfitMissionService(OutfitMission, AnimationOnfinished);
		service.LoadTestroomAndMissionController();
	}
	
	public void ClickViewOthersOutfitEvent(){
		// A null completion callback is passed, so this screen is not hidden or restored around
		// the records view.
		LoadOutfitMissionOthersRecordService outfitrecord = new LoadOutfitMissionOthersRecordService(OutfitMission.missionID, null);
		outfitrecord.ShowOthersRecord();
		ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(outfitrecord.outfitOthersRecord));
	}
	
	public void UpdataVisual(){
		RefreshUI();
	}
	
	public void ClickPlaceEvent(ThemeOutfitPlace place){
		OutfitMissionDAO missiondao = DAOFactory.GetDAO(DAOType.OutfitMission) as OutfitMissionDAO;
		OutfitMission = missiondao.Find(place.MissionID);
		ChoseObject.gameObject.SetActive(true);
	}
	
	private void OnDragStart(){
		ChoseObject.gameObject.SetActive(false);
	}
	
	private void AnimationOnfinished(OutfitMissionReward mission){
		Town.gameObject.SetActive(true);
		this.gameObject.SetActive(true);
		RefreshUI();
		Grid.enabled = true;
	}
}
