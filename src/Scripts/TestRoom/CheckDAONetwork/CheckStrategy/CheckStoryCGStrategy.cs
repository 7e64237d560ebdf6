using Assets.Script.DataAccess;

/// <summary>
/// The strategy for checking asset bundle names about CG.
/// </summary>
public class CheckStoryCGStrategy : ICheckStrategy
{
    public void ExcutStrategy(AssetBundleCheckVersion assetBundleChecker)
    {
        HavingItemDAO havingItemDAO = (HavingItemDAO)DAOFactory.GetProxyDAO(ProxyDAOType.HavingItem);
        foreach (HavingItemData item in havingItemDAO.FindItemsByType(ItemType.cg_story))
        {
            AssetBundleCheckVersion.AddItemID(item.itemID);
        }
    }
}
