/*
 * Shows the details of the merchandise picked in the shopping UI: preview image, title,
 * description and a physical-store logo. Awake creates the controller bound to this view, and
 * Start subscribes to the shopping UI's selection event. Each selection goes to the controller's
 * ShowMerchandise. The public Set methods and Clear fill or empty the widgets. Images come from
 * asset bundles, with the MerchandiseNotFound texture from Resources as the fallback.
 */
using System;
using UnityEngine;

public class MerchandiseDetailUI : MonoBehaviour
{
    public int CurrentMerchandiseID
    {
        // Reads through to the controller; the setter ignores any assigned value.
        get { return detailUIController.merchandiseID; }
        set { }
    }

	public ShoppingUI shoppingUI;
    public UITexture previewIcon;
    public UILabel title;
    public UILabel description;
    public UITexture realShop;

    public MerchandiseDetailUIController detailUIController;
    void Destroy()
    {
        shoppingUI = null;
        previewIcon = null;
        title = null;
        description = null;
        detailUIController = null;
        shoppingUI.OnSelectMerchandise -= OnSelectMerchandise;
    }

    void Awake()
    {
        detailUIController = new MerchandiseDetailUIController(this);
    }

    void Start()
    {
        // Subscribes in Start, after Awake has created the controller that the handler uses.
        shoppingUI.OnSelectMerchandise += OnSelectMerchandise;
    }
    void OnSelectMerchandise(Merchandise merchandise)
    {
        detailUIController.ShowMerchandise(merchandise);
    }
    //设置实体店Label的状态
    public void SetPhysicalStore(bool isPhysical,string path="")
    {
        if (isPhysical)
        {
            // A logo texture already held by the shopping UI is used first; the bundle path is
            // only tried when it is null.
            Texture realShopTex = shoppingUI.pickLogoTexture;
            if (realShopTex != null)
            {
                realShop.mainTexture = realShopTex;
                realShop.gameObject.SetActive(true);
            }
            else if (!string.IsNullOrEmpty(path))
            {
                // The load finishes later, so the logo is set and shown inside the callback.
                AssetBundleService.Load(path, (assets) =>
                {
                    Texture tex = assets.InternetStoreIcon;
                    if (tex == null)
                    {
                        // A bundle without an InternetStoreIcon still shows the logo slot, using
                        // the not-found texture.
                        tex = Resources.Load("Texture/Item/MerchandiseNotFound", typeof(Texture)) as Texture;
                    }
                    realShop.mainTexture = tex;
                    realShop.gameObject.SetActive(true);
                });
            }
            else
            {
                // Marked physical but with neither a cached logo nor a path, so the slot is
                // hidden.
                realShop.gameObject.SetActive(false);
            }
        }
        else
        {
            realShop.gameObject.SetActive(false);
        }
          
    }

    // Set the function for UIShopMall
    public void SetPreview(string texturePath)
    {
        // On success, the bundle's StoreIcon becomes the preview and AutoChangedScale is told to
        // rescale it.
        Action<AssetBundleTool> loadSuccess = (assets) =>
        {
            previewIcon.mainTexture = assets.StoreIcon;
            previewIcon.GetComponent<AutoChangedScale>().Changed();
        };

        // On failure, the missing bundle is logged and the not-found texture replaces the old
        // preview.
        Action loadFail = () =>
        {
            Debug.LogError(texturePath + " AssetBundle 不存在! ");
            previewIcon.mainTexture = Resources.Load<Texture>("Texture/Item/MerchandiseNotFound");
        };

        AssetBundleService.Load(texturePath, loadSuccess, true, loadFail);
    }

    public void SetPreviewTexture(Texture texture)
    {
        // Works like SetPreview but takes a texture the caller already holds; null falls back to
        // the not-found texture.
        if (texture != null)
        {
            previewIcon.mainTexture = texture;
            previewIcon.GetComponent<AutoChangedScale>().Changed();
        }
        else
        {
            Debug.LogError(texture + " AssetBundle 不存在! ");
            previewIcon.mainTexture = Resources.Load<Texture>("Texture/Item/MerchandiseNotFound");
        }
    }

    public void SetTitle(string text)
    {
        title.text = text;
    }

    public void SetDescription(string text)
    {
        description.text = text;
    }

    /// <summary>
    /// Blanks the text and preview and hides the store logo, ready for the next selection.
    /// </summary>
    public void Clear()
    {
        SetTitle(string.Empty);
        SetDescription(string.Empty);
        previewIcon.mainTexture = null;
        realShop.gameObject.SetActive(false);
		
    }
}
