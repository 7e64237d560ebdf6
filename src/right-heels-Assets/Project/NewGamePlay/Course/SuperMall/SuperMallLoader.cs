/*
 * Builds the mall screen. Start takes the building ID from a SuperMallDataTransferEntity if one
 * exists, then clones one SuperMallUI per store of that building into the grid. Clicking a store
 * swaps the list for the store background, creates the shopping-cart view with that store's logo
 * and loads the store's merchandise. It then pushes a return strategy whose callback, ClickBack,
 * shows the list again. shoppingUI holds the most recently opened cart view.
 */
using UnityEngine;
using System.Collections.Generic;

public class SuperMallLoader : MonoBehaviour
{
    public UIGrid gridUI;
    public GameObject mallItemPrefab;
    public GameObject mallList;
    public GameObject storeBackground;

    private ShoppingUI shoppingUI;
    /// <summary>
    /// Stays 0 when no transfer entity was found, and the store query then runs with 0.
    /// </summary>
    private int BuildingID;

    private void Start()
    {
        SuperMallDataTransferEntity transEntity = FindObjectOfType<SuperMallDataTransferEntity>();
        if (transEntity != null)
        {
            this.BuildingID = transEntity.BuildingID;
            Destroy(transEntity.gameObject);
        }
        LoadMallUI();
    }

    private void OnDestroy()
    {
        gridUI = null;
        mallItemPrefab = null;
        mallList = null;
        storeBackground = null;
        shoppingUI = null;
    }

    private void LoadMallUI()
    {
        StoreDAO storeDAO = DAOFactory.GetDAO(DAOType.Store) as StoreDAO;
        List<Store> StoreList = storeDAO.FindAllStoreByBuildingID(this.BuildingID);
        foreach (var item in StoreList)
        {
            GameObject cloneGameObj = Instantiate(mallItemPrefab) as GameObject;
            SuperMallUI superMallUI = cloneGameObj.GetComponent<SuperMallUI>();
            superMallUI.SetName(item.storeName);
            superMallUI.SetFloor(item.storeFloor);
            superMallUI.SetBg(item.storeBg);
            superMallUI.SetLogo(item.storeIcon);
            superMallUI.SetID(item.storeID);
            superMallUI.SetClickEvent(ClickEvent);

            // Setting parent keeps the world transform, so local position and scale are reset
            // afterwards to sit the clone in its grid cell at unit size.
            cloneGameObj.transform.parent = gridUI.transform;
            cloneGameObj.transform.localPosition = Vector3.zero;
            cloneGameObj.transform.localScale = Vector3.one;
        }
        // Reposition lays out all the clones at once, after the loop.
        gridUI.Reposition();
    }

    private void LoadShoppingUI(Texture logoTexture)
    {
        Object ShoppingPrefab = Resources.Load(GlobalResourcesPath.Prefab + "ShoppingCart/CStoreView");
        GameObject shoppingObj = Instantiate(ShoppingPrefab) as GameObject;
        this.shoppingUI = shoppingObj.GetComponent<ShoppingUI>();
        // Renames the clone to the prefab name, which drops the "(Clone)" suffix Unity adds.
        this.shoppingUI.name = ShoppingPrefab.name;
        this.shoppingUI.pickLogoTexture = logoTexture;
        this.shoppingUI.transform.parent = storeBackground.transform;
        shoppingObj.transform.localPosition = Vector3.zero;
        shoppingObj.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// 轉導搜尋Store商品資料
    /// </summary>
    /// <param name="StroeID"></param>
    private void LoadDataByStore(int StroeID)
    {
        ShoppingUIController shopController = this.shoppingUI.ShoppingUIController;
        // The loaded count goes to MallLoadingService, whose CloseBluer coroutine is given
        // SelectCB to select the first entry.
        int count = shopController.LoadAllMachandiseListByStoreID(StroeID, false);

        OpenBluer(count);
        shoppingUI.MerchandiseScrollView.ResetPosition();
        shoppingUI.tap.SwitchAll();
        MerchandiseDetailUI detail = shoppingUI.GetComponentInChildren<MerchandiseDetailUI>();
        detail.Clear();
    }

    private void OpenBluer(int count)
    {
        MallLoadingService service = new MallLoadingService(count, SelectCB);
        StartCoroutine(service.CloseBluer());
    }

    private void SelectCB()
    {
        shoppingUI.ShoppingUIController.SelectFirst(0);
    }

    public void ClickEvent(SuperMallUI mallUI)
    {
        this.storeBackground.SetActive(true);
        this.mallList.SetActive(false);

        LoadShoppingUI(mallUI.logoTextrue.mainTexture);
        LoadDataByStore(mallUI.StoreID);

        // ClickBack is registered as this return strategy's callback, paired with the cart object.
        ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(this.shoppingUI.gameObject, ClickBack));
    }

    public void ClickBack()
    {
        this.mallList.SetActive(true);
        this.storeBackground.SetActive(false);
        this.shoppingUI.pickLogoTexture = null;
    }
}
