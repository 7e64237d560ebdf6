using Assets.Script.DataAccess;

/// <summary>
/// The strategy for checking asset bundle names about Item.
/// </summary>
public class CheckItemStrategy : ICheckStrategy
{
    public void ExcutStrategy(AssetBundleCheckVersion assetBundleChecker)
    {
        ItemDAO itemDAO = (ItemDAO)DAOFactory.GetDAO(DAOType.Item);
        foreach(Item item in itemDAO.itemList.allData)
        {
            if(item.type == ItemType.system)
            {
                assetBundleChecker.AddAssetBundleName(item.icon);
            }
        }
    }
}
