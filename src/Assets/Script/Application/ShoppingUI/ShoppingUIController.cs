/*
 * Builds and manages the merchandise entries in the shopping screen's grid, for either a store
 * class or a whole store. A loader queries the merchandise DAO, spawns one prefab entry per
 * selling item and wires its click to ShoppingUI.OnSelectMerchandiseEvent. Several members read
 * shared state: the spawned entries, the highlighted entry and the current viewing mode and ID.
 * These members are SelectFirst, FilterMechandiseList, SetCurrentMerchandiseUIController and
 * RefreshUI. When a loader is given an ID different from the one on view, ClearAll runs first,
 * destroying the entries and dropping the highlight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;

public class ShoppingUIController
{
	/// <summary>
	/// 是不是分类
	/// </summary>
	private bool isClassStroe;
	
	private ShoppingUI shoppingUI;
	/// <summary>
	/// The entry whose choosing icon is shown. It is null when nothing is highlighted, such as
	/// after ClearAll or during SelectFirst.
	/// </summary>
	private MerchandiseUIController lastController;

	/// <summary>
	/// Holds every entry spawned by CreateMerchandiseUIObj, in creation order. ClearAll destroys
	/// them, while FilterMechandiseList only toggles their active state.
	/// </summary>
	private List<MerchandiseUI> merchandiseUIList;
	
	//目前购物UI控制器显示的类型ID
	private int viewingStoreClass = -1;
	/// <summary>
	/// -1 means nothing has been loaded yet. ClearAll resets neither ID, so calling a loader again
	/// with the ID already on view returns 0 without rebuilding.
	/// </summary>
	private int viewingStoreID = -1;
	
	public ShoppingUIController(ShoppingUI shoppingUI)
	{
		this.shoppingUI = shoppingUI;
		this.lastController = null;
		this.merchandiseUIList = new List<MerchandiseUI>();
	}
	
	public void ClearAll()
	{
		foreach(MerchandiseUI merchandiseUI in merchandiseUIList)
		{
			// DestroyImmediate removes the entries at once, so the grid is empty before new
			// entries are added in the same frame.
			UnityEngine.Object.DestroyImmediate(merchandiseUI.gameObject);
		}
		merchandiseUIList.Clear();
		this.lastController = null;
		Resources.UnloadUnusedAssets();
	}
	
	/// <summary>
	/// Shows the selling items of a store class within the shopping cart's store. The return value
	/// counts every item found, selling or not: for example, 5 found with 2 not selling gives 3
	/// entries and returns 5.
	/// </summary>
	public int LoadMachandiseList(int storeClassID, bool refreshUI = false)
	{
		if (viewingStoreClass != storeClassID)
		{
			this.ClearAll();
		}
		if (viewingStoreClass == storeClassID)
		{
			return 0;
		}

		viewingStoreClass = storeClassID;
		isClassStroe = true;

		MerchandiseDAO dao = DAOFactory.GetDAO(DAOType.Merchandise) as MerchandiseDAO;
		List<Merchandise> sourceList = dao.FindMerchandisesByStoreClass(storeClassID, this.shoppingUI.shoppingCartUI.storeID);
		
		foreach(Merchandise merchandise in sourceList)
		{
			if(merchandise.selling == true)
			{
				MerchandiseUI merchandiseUI = CreateMerchandiseUIObj(merchandise);
				merchandiseUI.MerchandiseController.ShowMerchandise(merchandise);
				this.RegistMechandiseUIEvent(merchandiseUI);
				// With refreshUI set, an entry whose ID matches the previously highlighted one
				// takes over the highlight.
				if (refreshUI == true)
				{
					this.SetMerchandiseUIChosing(merchandise.merchandiseID, merchandiseUI.MerchandiseController);
				}
			}
		}

		return sourceList.Count;
	}
	
	/// <summary>
	/// 用作商店内显示商品的方法
	/// </summary>
	/// <returns>列表长度</returns>
	/// <param name="store_id">商店ID</param>
	public int LoadAllMachandiseListByStoreID(int store_id, bool refreshUI = false){
		if (viewingStoreID != store_id) {
			this.ClearAll();
		}
		if (viewingStoreID == store_id) {
			return 0;
		}
		
		viewingStoreID = store_id;
		
		//如果是商店的话，就不是类
		isClassStroe = false;
		
		MerchandiseDAO dao = DAOFactory.GetDAO(DAOType.Merchandise) as MerchandiseDAO;
		List<Merchandise> sourceList = dao.FindMerchandisesByStoreID(store_id);
		
		foreach(Merchandise merchandise in sourceList)
		{
			if(merchandise.selling == true)
			{
				MerchandiseUI merchandiseUI = CreateMerchandiseUIObj(merchandise);
				merchandiseUI.MerchandiseController.ShowMerchandise(merchandise);
				this.RegistMechandiseUIEvent(merchandiseUI);
				if (refreshUI == true)
				{
					this.SetMerchandiseUIChosing(merchandise.merchandiseID, merchandiseUI.MerchandiseController);
				}
			}
		}
		
		return sourceList.Count;
	}
	
	private MerchandiseUI CreateMerchandiseUIObj(Merchandise merchandise)
	{
		// The prefab is loaded on each call. Each entry is parented to the grid with its local
		// transform reset, and the grid is repositioned after every add.
		UnityEngine.Object prefab = Resources.Load(GlobalResourcesPath.Prefab + "ShoppingCart/Merchandise");
		GameObject merchandiseObj = UnityEngine.Object.Instantiate(prefab) as GameObject;
		MerchandiseUI merchandiseUI = merchandiseObj.GetComponent<MerchandiseUI>();
		
		UIGrid grid = this.shoppingUI.MerchandiseUIGrid;
		merchandiseObj.transform.parent = grid.transform;
		merchandiseObj.transform.localPosition = Vector3.zero;
		merchandiseObj.transform.rotation = Quaternion.identity;
		merchandiseObj.transform.localScale = Vector3.one;
		grid.Reposition();

		this.merchandiseUIList.Add(merchandiseUI);
		return merchandiseUI;
	}
	
	/// <summary>
	/// 给商品添加按下了以后的回调
	/// </summary>
	private  void RegistMechandiseUIEvent(MerchandiseUI merchandiseUI)
	{
		EventDelegate del = new EventDelegate();
		del.target = this.shoppingUI;
		del.methodName = "OnSelectMerchandiseEvent";
		del.parameters[0] = new EventDelegate.Parameter(merchandiseUI.MerchandiseController.merchandiseID);
		List<EventDelegate> delList = merchandiseUI.transform.FindChild("background").GetComponent<UIButton>().onClick;
		// Clearing first leaves exactly one handler on the background button, carrying the
		// merchandise ID as a fixed parameter.
		delList.Clear();
		delList.Add(del);
	}
	
	private void SetMerchandiseUIChosing(int merchandiseID,MerchandiseUIController controller)
	{
		// Moves the highlight onto a rebuilt entry whose ID matches the one highlighted before.
		if (merchandiseID == this.lastController.merchandiseID)
		{
			this.lastController = controller;
			controller.ShowChosingIcon(true);
		}
	}

	public void SelectFirst(int firstMerchandiseID = 0)
	{
		MerchandiseDAO dao = DAOFactory.GetDAO(DAOType.Merchandise) as MerchandiseDAO;
		// Re-queries the DAO in the current mode rather than reading merchandiseUIList.
		List<Merchandise> merchandiseList = isClassStroe ? dao.FindMerchandisesByStoreClass(viewingStoreClass,this.shoppingUI.shoppingCartUI.storeID) : dao.FindMerchandisesByStoreID(viewingStoreID);
		if(merchandiseList.Count < 1){return;}
		
		int id = 0;
		// 0 means no ID was given. For example, SelectFirst() picks the first item the DAO
		// returns, while SelectFirst(7) selects 7.
		if(firstMerchandiseID == 0)
		{
			id = merchandiseList.First().merchandiseID;
		}
		else
		{
			id = firstMerchandiseID;
		}

		if(lastController != null)
		{
			lastController.ShowChosingIcon(false);
		}
		// The previous highlight is hidden and released before the selection is handed to
		// ShoppingUI.OnSelectMerchandiseEvent.
		this.lastController = null;
		shoppingUI.OnSelectMerchandiseEvent(id);
	}

	/// <summary>
	/// 商品过滤
	/// </summary>
	public void FilterMechandiseList(MerchandiseFilterMode filterMode)
	{	
		int merchandiseItemCount = 0;
		MerchandiseDAO merchandiseDAO = DAOFactory.GetDAO(DAOType.Merchandise) as MerchandiseDAO;
		int firstItemID = 0;

		// All reactivates and unmarks every entry, and the first entry in list order becomes the
		// first item.
		if (filterMode == MerchandiseFilterMode.All)
		{
			foreach(MerchandiseUI merchandiseUI in merchandiseUIList)
			{
				int merchandiseID = merchandiseUI.MerchandiseController.merchandiseID;
				if (merchandiseUI.gameObject.activeSelf == false)
				{
					merchandiseUI.gameObject.SetActive(true);
				}
				merchandiseUI.SetChosing(false);
				merchandiseItemCount += 1;
				if (firstItemID == 0)
				{
					firstItemID = merchandiseID;
				}
			}
		}
		else if (filterMode == MerchandiseFilterMode.Hot)
		{
			// Hot hides entries that are not hot. For example, entries 4, 7 and 9 with only 7 and
			// 9 hot leave 4 hidden, a count of 2, and a call to SelectFirst(7).
			foreach(MerchandiseUI merchandiseUI in merchandiseUIList)
			{
				int merchandiseID = merchandiseUI.MerchandiseController.merchandiseID;
				Merchandise merchandise = merchandiseDAO.FindMerchandise(merchandiseID);
				merchandiseUI.SetChosing(false);
				if (!merchandise.isHot)
				{
					merchandiseUI.gameObject.SetActive(false);
				}
				else
				{
					merchandiseItemCount += 1;
					if (firstItemID == 0)
					{
						firstItemID = merchandiseID;
					}
				}
			}
		}
		this.shoppingUI.MerchandiseUIGrid.Reposition();
		this.shoppingUI.MerchandiseScrollView.ResetPosition();

		// When no entry is visible, the detail panel is cleared instead of selecting anything.
		if (merchandiseItemCount == 0)
		{
			MerchandiseDetailUI merchandiseDetailUI = this.shoppingUI.GetComponentInChildren<MerchandiseDetailUI>();
			merchandiseDetailUI.Clear();
		}
		else
		{
			shoppingUI.ShoppingUIController.SelectFirst(firstItemID);
		}
	}
	
	public void SetCurrentMerchandiseUIController(int merchandiseID)
	{
		MerchandiseUIController currentController;
		// Falls back to the first entry when no entry has the given ID. The chosen entry's icon
		// texture is handed to ShoppingUI.
		MerchandiseUI tempUI = merchandiseUIList.Find(e=>e.MerchandiseController.merchandiseID.Equals(merchandiseID));
		if (tempUI != null)
		{
			currentController = tempUI.MerchandiseController;
			shoppingUI.pickMerchandiseTexture = tempUI.merchandiseIcon.mainTexture;
		}
		else
		{
			currentController = merchandiseUIList[0].MerchandiseController;
			shoppingUI.pickMerchandiseTexture = merchandiseUIList[0].merchandiseIcon.mainTexture;
		}

		// Hides the previous entry's icon, then shows the new one and remembers it as
		// lastController.
		if(lastController == null)
		{
			currentController.ShowChosingIcon(true);
		}
		else
		{
			lastController.ShowChosingIcon(false);
			currentController.ShowChosingIcon(true);
		}
		
		lastController = currentController;
	}
	
	public void RefreshUI()
	{
		// The loader is chosen by the mode set by whichever loader ran last.
		if(isClassStroe)
		{
			LoadMachandiseList(this.viewingStoreClass,true);
		}
		else
		{
			LoadAllMachandiseListByStoreID(viewingStoreID,true);
		}

	}
}
