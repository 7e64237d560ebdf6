/*
 * Adds the icon bundle of each merchandise entry that is on sale and whose item is not a system
 * item. System-type icons are left out here, while the item strategy adds exactly those.
 */
using Assets.Script.DataAccess;

/// <summary>
/// The strategy for checking asset bundle names about Merchandise.
/// </summary>
public class CheckMerchandiseStrategy : ICheckStrategy
{
    public void ExcutStrategy(AssetBundleCheckVersion assetBundleChecker)
    {
        ItemDAO itemDAO = (ItemDAO)DAOFactory.GetDAO(DAOType.Item);
        MerchandiseDAO merDAO = (MerchandiseDAO)DAOFactory.GetDAO(DAOType.Merchandise);

        foreach (Merchandise _mer in merDAO.merchandiseList.allData)
        {
            Item _item = itemDAO.FindItem(_mer.itemID);
            // Merchandise that is not on sale is skipped whatever its item type.
            if (_mer.selling && _item.type != ItemType.system)
            {
                assetBundleChecker.AddAssetBundleName(_item.icon);
            }
        }
    }
}
