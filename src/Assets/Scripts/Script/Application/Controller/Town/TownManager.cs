/*
 * Scene behaviour that builds the town. Start instantiates the buildings prefab under this object,
 * takes the slot displayers from its BuildingSlotsController, registers with the player-town DAO
 * and draws the slots through a TownController. Each DAO notification calls UpdataVisual to
 * redraw, and OnDestroy unregisters.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Script.Application.Controller.Town;
using Assets.Script.DataAccess;


public class TownManager : MonoBehaviour, IObservVisual {
 
	private PlayerTownDAO PlayerTownDAO;
	private TownController TownController;
	
	public PreloadObjController PreloadObjController;
	public GameObject BuildingsPrefab;
	public GameObject MainMenu;
	
	void Start () {
 		GameObject buildings = Instantiate(BuildingsPrefab) as GameObject;
		SetTransform(buildings);
		List<TownBuildingDisplayer> list = buildings.GetComponent<BuildingSlotsController>().DisplayerList;
		
		PlayerTownDAO = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerTown) as PlayerTownDAO;
		PlayerTownDAO.RegistObserver(this);
		
		TownController = new TownController(PlayerTownDAO, list, this);
		TownController.refresh();
	}
	
	void OnDestroy(){
		// PlayerTownDAO is still null if the object is destroyed before Start ran.
		if(PlayerTownDAO != null){
			PlayerTownDAO.RemoveRegister(this);
		}
		
		TownController = null;
		PlayerTownDAO = null;
	}
	
	public void SetMainMenuActive(bool show){
		MainMenu.SetActive(show);
	}
	
	private void SetTransform(GameObject target){
		target.transform.parent = transform;
		target.transform.localPosition = Vector3.zero;
		target.transform.localScale = Vector3.one;		
	}
	
	#region implement
    public void UpdataVisual(){
       TownController.refresh();
    }
    #endregion
}
