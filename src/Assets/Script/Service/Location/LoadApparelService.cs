/*
 * Opens the apparel screen for a store. It first creates a new scene object that carries the store
 * ID in a StoreDataTransferEntity, then instantiates ApparelRoot. A back button holding the finish
 * callback is attached only when a callback was supplied.
 */
using UnityEngine;
using System;

public	class	LoadApparelService
{
	private int		StoreIID;
	private	Action	OnFinished;
	
	public	GameObject	apparelObj;
	
	public	LoadApparelService(int storeID, Action onfinish)
	{
		StoreIID	= storeID;
		OnFinished	= onfinish;
	}
	
	~LoadApparelService()
	{
		OnFinished	= null;
		apparelObj	= null;
	}
	
	public	void	LoadApparelController()
	{
		// The store data entity is created before ApparelRoot is instantiated.
		CreateStoreDataEntity();
		SetApparelController();
	}
	
	private	void	CreateStoreDataEntity()
	{	
		// The created object is not kept by this class. The store ID lives only on its
		// StoreDataTransferEntity.
		GameObject				storeDataTransfer	= new GameObject();
		StoreDataTransferEntity	entity				= storeDataTransfer.AddComponent<StoreDataTransferEntity>();
		entity.StoryID								= StoreIID;
	}
	
	private	void	SetApparelController()
	{
		apparelObj	= UnityEngine.Object.Instantiate(Resources.Load(GlobalResourcesPath.TestRoomPrefab+"ApparelRoot")) as GameObject;
		
		// With a null callback, no back button is created at all.
		if (OnFinished != null)
		{
			GameObject	backBtnObj			= UnityEngine.Object.Instantiate(Resources.Load(GlobalResourcesPath.TestRoomPrefab+"ApparelBack")) as GameObject;
			// After reparenting, the button is reset to local zero and scale one so it sits at the
			// origin of ApparelRoot.
			backBtnObj.transform.parent		= apparelObj.transform;
			InitializeNGUITransform(backBtnObj.transform);
			ApparelBackController	back	= backBtnObj.GetComponent<ApparelBackController>();
			back.OnFinished				= OnFinished;
		}
	}
	
	private	void	InitializeNGUITransform(Transform target)
	{
		target.localPosition			= Vector3.zero;
		target.localScale				= Vector3.one;
	}
}
