/*
 * Adds the image bundle of every Vogue entry from the Vogue DAO, skipping entries whose Image is
 * null or empty.
 */
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;
using System;

/// <summary>
/// The strategy for checking asset bundle names about Vogue.
/// </summary>
public class CheckVogueStrategy : ICheckStrategy
{
    public void ExcutStrategy(AssetBundleCheckVersion assetBundleChecker)
    {
        VogueDAO noticeDAO = (VogueDAO)DAOFactory.GetDAO(DAOType.Vogue);
        foreach (Vogue notice in noticeDAO.GetAllVogueList())
        {
            if (!String.IsNullOrEmpty(notice.Image))
            {
                assetBundleChecker.AddAssetBundleName(notice.Image);
            }
        }
    }
}
