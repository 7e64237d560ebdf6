/*
 * Fills a merchandise detail panel from a Merchandise record. It stores the merchandise ID, looks
 * up the matching Item through the item DAO and, only for frame items, looks up the store to
 * decide whether a physical-store icon is shown. Title and description come from the item, and the
 * preview texture is taken from the shopping UI's picked-merchandise texture.
 */
using UnityEngine;
using System;
using Assets.Script.DataAccess;

public class MerchandiseDetailUIController
{
    public int merchandiseID;
    private MerchandiseDetailUI detailUI;

    public MerchandiseDetailUIController(MerchandiseDetailUI detailUI)
    {
        this.detailUI = detailUI;
    }

    public void ShowMerchandise(Merchandise merchandise)
    {
        merchandiseID = merchandise.merchandiseID;
        ItemDAO itemDAO = (ItemDAO)DAOFactory.GetDAO(DAOType.Item);
        Item item = itemDAO.FindItem(merchandise.itemID);
        // A missing item logs a warning and returns before any panel field is set, but
        // merchandiseID has already been overwritten.
        if (item == null)
        {
            Debug.LogWarning("道具資料找不到該商品:" + merchandise.ToString());
            return;
        }
        // Only frame items look up the store; every other item type clears the store marker with
        // an empty icon name.
        if (item.type == ItemType.frame)
        {
            StoreDAO storeDAO = (StoreDAO)DAOFactory.GetDAO(DAOType.Store);
            Store store = storeDAO.FindStore(merchandise.storeID);
            // A store whose icon is null or empty is shown as not physical.
            if (!String.IsNullOrEmpty(store.storeIcon))
            {
                detailUI.SetPhysicalStore(true, store.storeIcon);
            }
            else
            {
                detailUI.SetPhysicalStore(false, String.Empty);
            }
        }
        else
        {
            detailUI.SetPhysicalStore(false, String.Empty);
        }

        string preview = GetItemPreview(item);
        detailUI.SetPreviewTexture(detailUI.shoppingUI.pickMerchandiseTexture);

        detailUI.SetTitle(item.name);
        detailUI.SetDescription(item.description);
    }

    private string GetItemPreview(Item item)
    {
        return item.icon;
    }
}
