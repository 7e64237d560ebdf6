using Assets.Script.DataAccess;

/// <summary>
/// The strategy for checking asset bundle names about TeachImage.
/// </summary>
public class CheckTeachImageStrategy : ICheckStrategy
{
    public void ExcutStrategy(AssetBundleCheckVersion assetBundleChecker)
    {
        TeachImageDAO teachImageDAO = (TeachImageDAO)DAOFactory.GetDAO(DAOType.TeachImage);
        foreach (TeachImageData teachImage in teachImageDAO.GetAllTeachImage())
        {
            assetBundleChecker.AddAssetBundleName(teachImage.imageName);
        }
    }
}
