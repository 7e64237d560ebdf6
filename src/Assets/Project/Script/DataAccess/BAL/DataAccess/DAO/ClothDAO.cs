/*
 * Holds the cloth static table and answers lookups by cloth ID, item ID and type ID with list
 * searches over its rows. The constructor sets an empty ClothDataList until LoadData replaces it
 * with the table read under "cloth". HasWearingByType maps each worn cloth ID through its type to
 * a main type.
 */
using System.Collections.Generic;

/// <summary>
/// 服裝靜態資料
/// </summary>
public class ClothDAO : IDAO{

	private ClothDataList ClothesList;

	public ClothDAO(){
		ClothesList = new ClothDataList();
	}

	public void LoadData(){
		ClothesList = DAOStaticService.Get<ClothDataList>("cloth");
	}

	public ClothDataList allClothesList(){
		return ClothesList;
	}

	/// <summary>
	/// 以衣服ID找服裝, 沒有回傳null
	/// </summary>
	public ClothData SearchCloth(int clothid){
		// Find returns the first match, so a duplicate ID resolves to the earliest row.
		return ClothesList.allData.Find(e=>e.clothID.Equals(clothid));
	}

	/// <summary>
	/// 以道具ID找服裝, 沒有回傳null
	/// </summary>
	public ClothData SearchClothByItemID(int itemid){
		return ClothesList.allData.Find(e=>e.itemID.Equals(itemid));
	}

	public List<ClothData> SearchClothDataByTypeID(int typeid){
		return ClothesList.allData.FindAll(e=>e.typeID.Equals(typeid));
	}

	/// <summary>
	/// 穿著清單中是否有該大類的服裝
	/// </summary>
	public bool HasWearingByType(ClothMainData mainType, List<int> clothList){
		ClothTypeDAO typeDAO = DAOFactory.GetDAO(DAOType.ClothType) as ClothTypeDAO;
		foreach(int id in clothList){
			ClothData cloth = SearchCloth(id);
			// A worn ID with no cloth row, or a type with no row, is skipped and does not count as
			// a match.
			if(cloth == null)
				continue;
			ClothType type = typeDAO.SearchClothType(cloth.typeID);
			if(type != null && type.MainTypeId == (int)mainType)
				return true;
		}
		return false;
	}
}
