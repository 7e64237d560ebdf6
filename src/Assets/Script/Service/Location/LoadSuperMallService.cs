/*
 * Opens the super mall for a building. It first creates a scene object holding the building ID in
 * a SuperMallDataTransferEntity, then instantiates the SuperMallRoot town prefab.
 */
using UnityEngine;
using System;

public	class	LoadSuperMallService
{
	private int		BuildingID;
	public	GameObject	superMallObj;
	
	/// <summary>
	/// Only buildingID is stored, and onfinish is not kept.
	/// </summary>
	public	LoadSuperMallService(int buildingID, Action onfinish)
	{
		BuildingID	= buildingID;
	}
	
	~LoadSuperMallService()
	{
		superMallObj	= null;
	}
	
	private	void	CreateStoreDataEntity()
	{	
		GameObject					superMallTransfer	= new GameObject();
		SuperMallDataTransferEntity	entity				= superMallTransfer.AddComponent<SuperMallDataTransferEntity>();
		entity.BuildingID								= BuildingID;
	}
	
	public	void	LoadSuperMallController()
	{
		CreateStoreDataEntity();
		SetSuperMallController();
	}
	
	private	void	SetSuperMallController()
	{
		superMallObj	= UnityEngine.Object.Instantiate(Resources.Load(GlobalResourcesPath.TownPrefab+"SuperMallRoot")) as GameObject;
	}
}
