/*
 * Builds the hanger pages for a wardrobe. It loads a hanger prefab chosen by ShowerType and reads
 * its slot capacity from HangerUIController.Count. It then instantiates enough copies to hold
 * ClothLength clothes. Each copy is parented under HangerRoot and shifted right by its page index
 * times the interval. HangerPageProduce collects the controllers of the pages it creates in
 * HangerUIList.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public	class	HangerLoaderService
{
	private	int						ClothLength;
	private	int						HangerCapacity;
	private	float					PageInteravl;
	private	Transform				HangerRoot;
	public	List<HangerUIController>	HangerUIList;

	
	/// <summary>
	/// The clothlist argument is a count of clothes, not a list. It is stored as ClothLength and
	/// drives the page count.
	/// </summary>
	public	HangerLoaderService(int clothlist, Transform root, float interval)
	{
		ClothLength		= clothlist;
		HangerRoot		= root;
		PageInteravl	= interval;
		HangerUIList	= new List<HangerUIController>();
	}
	
	~HangerLoaderService()
	{
		HangerRoot		= null;
		HangerUIList	= null;
	}
	
	/// <summary>
	/// Places a single hanger of the given type at page position 0. Unlike HangerPageProduce, it
	/// does not add the hanger to HangerUIList.
	/// </summary>
	public	void	CreateNullHanger(ShowerType type)
	{
		UnityEngine.Object	showerObj	= Resources.Load(GlobalResourcesPath.HangerPrefab+type.ToString());
		GameObject	obj		= UnityEngine.Object.Instantiate(showerObj) as GameObject;
		SetHangerPageTransform(obj.transform, 0, PageInteravl);
	}
	
	public	int		HangerPageProduce(ShowerType type)
	{
		string		path		= GlobalResourcesPath.HangerPrefab+type.ToString();
		GameObject	hanger		= Resources.Load<GameObject>(path);
		HangerCapacity			= hanger.GetComponent<HangerUIController>().Count;
			
		// Returning early when the capacity is zero or negative keeps the division below from
		// running.
		if (HangerCapacity <= 0)
		{
			return 0;
		}
		
		// The counts are cast to double so the division is not an integer division. For example,
		// 10 clothes on hangers of capacity 4 give Ceiling(2.5) = 3 pages, and 0 clothes give 0
		// pages.
		int	pageNumber			= (int)(Math.Ceiling((double)ClothLength / (double)HangerCapacity));
		for (int	i = 0; i < pageNumber; i++)
		{
			GameObject	obj	= UnityEngine.Object.Instantiate(hanger) as GameObject;
			SetHangerPageTransform(obj.transform, i, PageInteravl);
			HangerUIList.Add(obj.GetComponent<HangerUIController>());
		}
		
		return pageNumber;
	}
	
	private	void	SetHangerPageTransform(Transform target, int factor, float width)
	{
		// The local position is read before reparenting because setting parent keeps the world
		// position. Capturing it first preserves the prefab's own offset. Page i then sits at that
		// offset plus i * width on x.
		Vector3		temp	= target.localPosition;
		target.parent		= HangerRoot;
		target.localScale	= Vector3.one;
		target.localPosition= temp + new Vector3(factor * width, 0, 0);
	}
}
