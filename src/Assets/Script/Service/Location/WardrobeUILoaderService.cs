/*
 * Creates the LocalWardrobeUI for one cloth main type under a given root. The wardrobe's cloth
 * list is the player's owned clothes, newest purchase first, filtered to that type. When a
 * wardrobe already exists, MoveOutWardrobe hands CreateWardrobe to its controller and plays the
 * hanger-out animation. ClearWardrobe instead destroys the existing wardrobe and builds a new one.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public	class	WardrobeUILoaderService
{
	private	int					MainTypeID;

	private	Transform			WardobeRoot;
	
	public	WardrobeUILoaderService(Transform objRoot, int maintypeID)
	{
		MainTypeID			= maintypeID;
		WardobeRoot			= objRoot;
	}
	
	~WardrobeUILoaderService()
	{
		WardobeRoot			= null;
	}
	
	public	void	MoveOutWardrobe()
	{
		LocalWardrobeUI		localWardrobe	= Object.FindObjectOfType<LocalWardrobeUI>();
		if (localWardrobe	!= null)
		{
			// The callback is assigned before PlayHangerOut starts, so the controller already
			// holds it.
			localWardrobe.WardrobeUIController.CreateWardrobe	= CreateWardrobe;
			localWardrobe.WardrobeUIController.PlayHangerOut();
		}
		else
		{
			CreateWardrobe();	
		}
	}
	
	public	void	ClearWardrobe()
	{
		// When no wardrobe exists, nothing is destroyed or created.
		LocalWardrobeUI		localWardrobe	= Object.FindObjectOfType<LocalWardrobeUI>();
		if (localWardrobe	!= null)
		{
			// Object.Destroy takes effect at the end of the frame, so the old and new wardrobes
			// briefly exist together.
			Object.Destroy(localWardrobe.gameObject);
			CreateWardrobe();	
		}
	}
		
	private	void	CreateWardrobe()
	{
		string			prefabPath	= GlobalResourcesPath.TestRoomPrefab + "LocalWardrobeUI";
		Object			wardrobeRes	= Resources.Load(prefabPath);
		
		// A missing prefab ends the call quietly, and no wardrobe is created.
		if (wardrobeRes == null)
		{
			return;
		}
			
		GameObject				obj	= Object.Instantiate(wardrobeRes) as GameObject;
	
		LocalWardrobeUIController	wardrobe	= obj.GetComponent<LocalWardrobeUI>().WardrobeUIController;
		wardrobe.MainTypeID			= MainTypeID;
		wardrobe.ClothList			= SortClothDataByTime();
		InitializWardrobeTransform(obj.transform);
		
		// LoadingView is disabled only when the wardrobe's position tween finishes.
		obj.GetComponent<TweenPosition>().AddOnFinished(delegate {
			LoadingView.Disable();
		});
	}
	
	
	#region Dealing Clothes hanger data
	/// <summary>
	/// Example: purchases A at time 1 (type 3), B at time 5 (type 3) and C at time 3 (type 2). With
	/// MainTypeID 3, the order B, C, A filters to [B, A].
	/// </summary>
	private	List<ClothData>		SortClothDataByTime()
	{
		HavingClothDAO				having					= DAOFactory.GetProxyDAO(ProxyDAOType.HavingCloth) as HavingClothDAO;
		List<PurchasedCloth>		clothlist				= having.GetAllHavingClothes();
		
		if (clothlist.Count > 0)
		{
			clothlist		= clothlist.OrderByDescending(e => e.buyTime).ToList();
			return			FindClothDataListByTypeID(clothlist);
		}
		
		return new List<ClothData>();
	}
	
	private	List<ClothData>		FindClothDataListByTypeID(List<PurchasedCloth> clothlist)
	{
		ClothDAO				clothes		= DAOFactory.GetDAO(DAOType.Cloth) as ClothDAO;
		List<ClothData>			newlist		= new List<ClothData>();
		foreach (PurchasedCloth e in clothlist)
		{
			ClothData			data		= clothes.SearchCloth(e.clothID);
			// Only clothes whose typeID equals MainTypeID are kept, in the sorted order passed in.
			if (data.typeID == this.MainTypeID)
			{
				newlist.Add(data);
			}
		}
		
		return newlist;
	}
	#endregion

	
	
	
	private	void	InitializWardrobeTransform(Transform target)
	{
		target.parent					= WardobeRoot;
		target.localPosition			= Vector3.zero;
		target.localScale				= Vector3.one;
	}
}
