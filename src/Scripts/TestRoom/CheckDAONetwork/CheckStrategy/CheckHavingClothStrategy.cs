using System.Collections.Generic;
using Assets.Script.DataAccess;

/// <summary>
/// The strategy for checking asset bundle names about HavingCloth.
/// </summary>
/// <remarks>
/// This class checks cloth's AssetBundleName linear.
/// Example, if same color of Body and Face,
/// body prefix(AssetBundleName) for "f1_c03_baseBody" and face prefix for "f1_c03_baseFace".
/// <see cref="ICheckStrategy"/>
/// <see cref="AssetBundleCheckVersion"/>
/// <see cref="AbstractCheckScene"/>
/// </remarks>

public class CheckHavingClothStrategy : ICheckStrategy
{
    public void ExcutStrategy(AssetBundleCheckVersion assetBundleChecker)
    {
        HavingClothDAO havingClothDAO = (HavingClothDAO)DAOFactory.GetProxyDAO(ProxyDAOType.HavingCloth);
        List<PurchasedCloth> clothes = havingClothDAO.GetAllHavingClothes();
        foreach (PurchasedCloth cloth in clothes)
        {
            AssetBundleCheckVersion.AddCloth(cloth.clothID);
        }
    }
}
