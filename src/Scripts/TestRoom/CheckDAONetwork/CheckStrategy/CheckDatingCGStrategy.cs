/*
 * Registers the icon of the item behind each dating CG and each CG chip the player holds, read
 * from the dating-CG proxy DAO, through the static AssetBundleCheckVersion.AddName.
 */
using Assets.Script.DataAccess;

/// <summary>
/// The strategy for checking asset bundle names about PlayerDatingCG.
/// </summary>
public class CheckDatingCGStrategy : ICheckStrategy
{
    public void ExcutStrategy(AssetBundleCheckVersion assetBundleChecker)
    {
        ItemDAO itemDao = (ItemDAO)DAOFactory.GetDAO(DAOType.Item);
        PlayerDatingCGDAO datingCgDao = (PlayerDatingCGDAO)DAOFactory.GetProxyDAO(ProxyDAOType.DatingCG);

        PlayerDatingCGList cgData = datingCgDao.GetPlayerDatingCGList();
        foreach (PlayerDatingCG cg in cgData.cgList)
        {
            // Full CGs are added first, then chips; each item_id is resolved through the item DAO.
            AssetBundleCheckVersion.AddName(itemDao.FindItem(cg.item_id).icon);
        }
        foreach (PlayerDatingCGChip chip in cgData.chipList)
        {
            AssetBundleCheckVersion.AddName(itemDao.FindItem(chip.item_id).icon);
        }
    }
}
