using Assets.Script.DataAccess;
using System;

/// <summary>
/// The strategy for checking asset bundle names about Notice.
/// </summary>
public class CheckNoticeStrategy : ICheckStrategy
{
    public void ExcutStrategy(AssetBundleCheckVersion assetBundleChecker)
    {
        NoticeDAO noticeDAO = (NoticeDAO)DAOFactory.GetDAO(DAOType.Notice);
        foreach (Notice notice in noticeDAO.noticeList.allData)
        {
            if (!String.IsNullOrEmpty(notice.imagePath))
            {
                assetBundleChecker.AddAssetBundleName(notice.imagePath);
            }
        }
    }
}
