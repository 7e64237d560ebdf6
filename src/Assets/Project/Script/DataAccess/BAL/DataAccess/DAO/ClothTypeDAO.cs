/*
 * Looks up cloth types in the "cloth_type" static table, by type id or by main type id.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Assets.Script.DataAccess.DataStruct;


public class ClothTypeDAO : IDAO{

	private ClothTypeList ClothesList;

	public ClothTypeDAO(){
		ClothesList=new ClothTypeList();
	}

	public void LoadData(){
		ClothesList = DAOStaticService.Get<ClothTypeList>("cloth_type");
	}

	public ClothType SearchClothType(int typeid){
		ClothType cloth = ClothesList.Clothes.Find(e=>e.TypeId.Equals(typeid));
		return cloth;
	}

	public List<int> SearchTypeidList(int maintypeid){ 
		// Keeps table order: entries (10, main 1), (11, main 2), (12, main 1) give [10, 12] for
		// main type 1, and no match gives an empty list.
		List<ClothType> result = ClothesList.Clothes.FindAll(e=>e.MainTypeId.Equals(maintypeid));
		List<int> typelist = new List<int>();
		foreach(ClothType c in result){
			typelist.Add(c.TypeId);
		}
		return typelist;
	
	}
}
