using Assets.Script.DataAccess;
using System;

/// <summary>
/// The strategy for checking asset bundle names about Store.
/// </summary>
public class CheckStoreStrategy : ICheckStrategy
{
    public void ExcutStrategy(AssetBundleCheckVersion assetBundleChecker)
    {
        StoreDAO storeDAO = (StoreDAO)DAOFactory.GetDAO(DAOType.Store);
        foreach (Store store in storeDAO.GetAllStore())
        {
            if (!String.IsNullOrEmpty(store.storeIcon))
            {
                assetBundleChecker.AddAssetBundleName(store.storeIcon);
            }
        }
    }
}
