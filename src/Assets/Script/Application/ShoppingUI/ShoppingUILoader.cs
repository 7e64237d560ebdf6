/*
 * Instantiates the store view prefab under a centring scroll controller and, on start, animates
 * the scroll to the shopping section. When a wardrobe is clicked, its transform's name selects a
 * store class, and that class's merchandise is loaded into the shopping UI. A loading service then
 * runs, and its callback shows every entry and selects the first.
 */
using System;
using System.Linq;
using UnityEngine;
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;

public class ShoppingUILoader : MonoBehaviour
{
	public UICenterOnChild ScrollCenterController;
	private ShoppingUI shoppingUI;
	public Transform shopping;
	public SpringPanel springPanel;
	
	void Awake()
	{
		//载入Prefab GameObject
		UnityEngine.Object prefab =  Resources.Load(GlobalResourcesPath.Prefab + "ShoppingCart/CStoreView");
		GameObject shoppingUIObject = UnityEngine.Object.Instantiate(prefab) as GameObject;
		this.shoppingUI = shoppingUIObject.GetComponent<ShoppingUI>();
		this.shoppingUI.name = prefab.name;
		this.shoppingUI.transform.parent = this.ScrollCenterController.transform;
		shoppingUIObject.transform.localPosition = Vector3.zero;
		shoppingUIObject.transform.localScale = Vector3.one;
		GetComponent<UIGrid>().Reposition();
	}
	
	void Start()
	{
		// Starts with a weak spring. After 0.1 s the view centres on shopping at strength 8, and
		// after 4 s the spring panel's strength is set to 4.
		this.ScrollCenterController.springStrength = 1;
		Invoke("Timer2",0.1f);
		Invoke("Timer",4);
	}
	
	void Timer()
	{
		springPanel.strength = 4;
	}
	
	void Timer2()
	{
		this.ScrollCenterController.CenterOn(shopping);
		ScrollCenterController.springStrength = 8;
	}
	
	public void OnWardrobeClickEvent(Transform wardrobe)
	{
		StoreClassDAO dao = DAOFactory.GetDAO(DAOType.StoreClass) as StoreClassDAO;
		StoreClass storeClass = dao.FindStoreClassByName(wardrobe.name);
		
		// A name that matches no store class leaves the view unchanged.
		if (storeClass == null)
		{
			return;
		}
		
		int storeClassID = storeClass.storeClassID;
		
		ShoppingUIController bluer = shoppingUI.ShoppingUIController;
		int count = bluer.LoadMachandiseList(storeClassID);
		
		OpenBluer(count);
		shoppingUI.MerchandiseScrollView.ResetPosition();
		shoppingUI.tap.SwitchAll();
		
		//移动UI位置
		this.ScrollCenterController.CenterOn(shoppingUI.gameObject.transform);
	}
	
	void OnSelectCB()
	{
		shoppingUI.ShoppingUIController.FilterMechandiseList(MerchandiseFilterMode.All);
		shoppingUI.ShoppingUIController.SelectFirst();
	}
	
	private void OpenBluer(int count)
	{
		// OnSelectCB runs as the service's callback, with the loaded count passed in.
		MallLoadingService loadingService = new MallLoadingService(count, OnSelectCB);
		StartCoroutine(loadingService.CloseBluer());
	}
}
