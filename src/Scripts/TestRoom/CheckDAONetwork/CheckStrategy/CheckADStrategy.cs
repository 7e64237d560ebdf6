using Assets.Script.DataAccess;

/// <summary>
/// The strategy for checking the asset bundle name of the enabled AD.
/// </summary>
public class CheckADStrategy : ICheckStrategy
{
    public void ExcutStrategy(AssetBundleCheckVersion assetBundleChecker)
    {
        ADDAO adDAO = (ADDAO)DAOFactory.GetDAO(DAOType.AD);
        ADData ad = adDAO.FindEnableAD();
        if (ad != null)
        {
            assetBundleChecker.AddAssetBundleName(ad.image);
        }
    }
}
