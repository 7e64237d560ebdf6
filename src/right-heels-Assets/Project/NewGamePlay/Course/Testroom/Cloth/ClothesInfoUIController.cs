/*
 * Runs the cloth detail popup over a ClothesInfoUI whose Cloths list of IDs and Index mark the
 * cloth shown. DisplayerUI looks up the cloth, its item and its merchandise, then fills in the
 * name, description, store logo and cloth icon and toggles the end arrows. The step events move
 * Index and slide the testroom page when they cross a page edge. ClickClothEvent dresses the model
 * and marks the cloth as checked. OnClickLogo opens a web view whose Escape key is handled in
 * Update.
 */
using UnityEngine;

public class ClothesInfoUIController
{
    /// <summary>
    /// Set by OnClickLogo; until then, Update ignores input.
    /// </summary>
    private bool isOpenWebView = false;
    private ClothesInfoUI ClothesInfoUI;
    private Merchandise merchandiseData;

    public ClothesInfoUIController(ClothesInfoUI clothesdisplayer)
    {
        this.ClothesInfoUI = clothesdisplayer;
    }

    ~ClothesInfoUIController()
    {
        this.ClothesInfoUI = null;
    }

    /// <summary>
    /// This is not a Unity callback, because the class is not a MonoBehaviour. The owner must call
    /// it every frame for Escape to work.
    /// </summary>
    public void Update()
    {
        if (!isOpenWebView)
        {
            return;
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            WebViewTool.RemoveWebView();
        }
    }

    public void DisplayerUI()
    {
        ClothDAO clothDAO = DAOFactory.GetDAO(DAOType.Cloth) as ClothDAO;
        ItemDAO itemDAO = DAOFactory.GetDAO(DAOType.Item) as ItemDAO;

        int index = this.ClothesInfoUI.Cloths[this.ClothesInfoUI.Index];
        ClothData clothData = clothDAO.SearchCloth(index);
        // A missing cloth or item leaves the popup showing whatever it held before.
        if (clothData == null)
        {
            return;
        }

        Item item = itemDAO.FindItem(clothData.itemID);
        if (item == null)
        {
            return;
        }

        this.ClothesInfoUI.ClothName.text = item.name;
        this.ClothesInfoUI.content.text = item.description;

        MerchandiseDAO merchandiseDAO = DAOFactory.GetDAO(DAOType.Merchandise) as MerchandiseDAO;
        merchandiseData = merchandiseDAO.FindItem(clothData.itemID);
        // The logo button is shown only when merchandise exists and its storeID is not 1.
        if (merchandiseData != null && merchandiseData.storeID != 1)
        {
            this.ClothesInfoUI.btnLogo.gameObject.SetActive(true);
            StoreDAO storeDAO = DAOFactory.GetDAO(DAOType.Store) as StoreDAO;

            AssetBundleService.Load(storeDAO.FindStore(merchandiseData.storeID).storeIcon,
                                    delegate (AssetBundleTool assets) {
                                        this.ClothesInfoUI.btnLogo.mainTexture = assets.InternetStoreIcon;
                                    }
                                );
        }
        else
        {
            this.ClothesInfoUI.btnLogo.gameObject.SetActive(false);
        }

        AssetBundleService.Load(item.icon,
                                    delegate(AssetBundleTool assets) {
                                        this.ClothesInfoUI.clothTexture.mainTexture = assets.StoreIcon;
                                        this.ClothesInfoUI.clothTexture.GetComponent<AutoChangedScale>().Changed();
                                    }
                                );

        // At Index 0 there is no previous arrow, and at Cloths.Count - 1 there is no next arrow,
        // so a one-item list hides both.
        if (this.ClothesInfoUI.Index <= 0)
        {
            this.ClothesInfoUI.before.SetActive(false);
        }
        else
        {
            this.ClothesInfoUI.before.SetActive(true);
        }

        if (this.ClothesInfoUI.Index >= this.ClothesInfoUI.Cloths.Count - 1)
        {
            this.ClothesInfoUI.after.SetActive(false);
        }
        else
        {
            this.ClothesInfoUI.after.SetActive(true);
        }
    }

    public void GoToBeforeEvent()
    {
        int nowIndex = this.ClothesInfoUI.Index;
        int pageMax = this.ClothesInfoUI.PageMax;
        // index is the position within the current page. With PageMax 6 and Index 6, index is 0;
        // stepping back makes it -1, which slides to the former page.
        int index = nowIndex % pageMax;

        if (nowIndex - 1 >= 0)
        {
            this.ClothesInfoUI.Index--;
            index--;
        }
        else
        {
            // When Index is already 0 it stays 0, and index stays 0, so no slide happens at the
            // first item.
            this.ClothesInfoUI.Index = 0;
        }

        if (this.ClothesInfoUI.HasTestroomSlide && index < 0)
        {
            this.ClothesInfoUI.testroomSlide.SlideFormer();
        }

        this.DisplayerUI();
    }
    public void GoToAfterEvent()
    {
        int nowIndex = this.ClothesInfoUI.Index;
        int pageMax = this.ClothesInfoUI.PageMax;
        // With PageMax 6 and Index 5, index becomes 6 after the step, which reaches pageMax and
        // slides to the next page.
        int index = nowIndex % pageMax;

        if (nowIndex + 1 < this.ClothesInfoUI.Cloths.Count)
        {
            this.ClothesInfoUI.Index++;
            index++;
        }
        else
        {
            this.ClothesInfoUI.Index = this.ClothesInfoUI.Cloths.Count - 1;
        }

        if (this.ClothesInfoUI.HasTestroomSlide && index >= pageMax)
        {
            this.ClothesInfoUI.testroomSlide.SlideNext();
        }

        this.DisplayerUI();
    }

    public void ExitEvent()
    {
        UnityEngine.Object.Destroy(this.ClothesInfoUI.gameObject);
    }

    public void ClickClothEvent()
    {
        if (this.ClothesInfoUI.canChange)
        {
            ModelDressUI modelDressUI = UnityEngine.Object.FindObjectOfType<ModelDressUI>();
            if (modelDressUI != null)
            {
                CheckedDAO checkedDAO = DAOFactory.GetDAO(DAOType.Checked) as CheckedDAO;

                ModelDressingController modelDressCon = modelDressUI.dressingController;
                // The cloth is worn and recorded as checked before the popup destroys itself.
                modelDressCon.ChangeCloth(this.ClothesInfoUI.Cloths[this.ClothesInfoUI.Index]);
                checkedDAO.CheckClothID(this.ClothesInfoUI.Cloths[this.ClothesInfoUI.Index]);
                this.ExitEvent();
            }
        }
    }

    public void OnClickLogo()
    {
        isOpenWebView = true;
        LoadingView.Enable(true, true);
        // Uses merchandiseData from the last DisplayerUI call, the same entry whose logo button
        // was shown.
        WebViewTool.CreateFillParentWebView(this.merchandiseData.url, "LoadingView", "OnClickClose");
    }
}
