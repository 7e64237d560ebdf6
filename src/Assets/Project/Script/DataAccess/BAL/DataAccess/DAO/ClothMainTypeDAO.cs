/*
 * Holds the clothing main-type table: the constructor seeds an empty list, LoadData replaces it
 * with the table fetched under "cloth_maintype", and both readers query whichever list is current.
 */
using System.Collections.Generic;

/// <summary>
/// 服裝大類靜態資料
/// </summary>
public class ClothMainTypeDAO : IDAO{

	private ClothMainTypeList MainTypeList;

	public ClothMainTypeDAO(){
		MainTypeList = new ClothMainTypeList();
	}

	public void LoadData(){
		MainTypeList = DAOStaticService.Get<ClothMainTypeList>("cloth_maintype");
	}

	public List<ClothMainType> ClothMainTypeList(){
		return MainTypeList.Clothes;
	}

	/// <summary>
	/// 以大類ID找服裝大類, 沒有回傳null
	/// </summary>
	public ClothMainType FindMainTypeByTypeID(int maintypeid){
		// List.Find returns the first entry whose MainTypeId matches, so any later duplicate is
		// never reached.
		return MainTypeList.Clothes.Find(e=>e.MainTypeId.Equals(maintypeid));
	}
}
