/*
 * Shopping-cart window: Awake builds the controller, and since Unity calls Awake before OnEnable,
 * the controller exists when OnEnable calls its CreateItem. Open, which activates an inactive
 * window, thus runs CreateItem again. Buy clicks go to the controller, and rows set clickObj.
 */
using UnityEngine;

/// <summary>
/// 購物車視窗: 商品列, 總價, 結帳; 顯示時列出購物車內容
/// </summary>
public class ShoppingCartUI : MonoBehaviour
{
    public ShoppingUI shoppingUI;
    public GameObject grid;
    public UITexture itemTexture;
    public UILabel sumCoinLabel;
    public UILabel sumMoneyLabel;
    public OrderMerchandiseDisplayer clickObj;
    public PlayerMoney playerMoney = new PlayerMoney();

    public ShoppingCartUIController UIController { get; private set; }

    /// <summary>
    /// -1 means the store ID has not been read yet.
    /// </summary>
    private int mStoreID = -1;

    /// <summary>
    /// 進入商店時帶入的商店ID (StoreDataTransferEntity, 讀取後銷毀)
    /// </summary>
    public int storeID
    {
        get
        {
            if (mStoreID < 0)
            {
                StoreDataTransferEntity entity = FindObjectOfType<StoreDataTransferEntity>();
                // No entity gives 0; either way the lookup runs once, since mStoreID is then never
                // negative.
                mStoreID = entity != null ? entity.StoryID : 0;
                if (entity != null)
                    Destroy(entity.gameObject);
            }
            return mStoreID;
        }
    }

    void Awake()
    {
        UIController = new ShoppingCartUIController(this);
    }

    void OnEnable()
    {
        UIController.CreateItem();
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void OnBuyClick()
    {
        UIController.ClickBuyEvent();
    }

    /// <summary>
    /// 商品多於一頁時重新排列
    /// </summary>
    public void Rearrang()
    {
        grid.GetComponent<UIGrid>().Reposition();
    }
}
