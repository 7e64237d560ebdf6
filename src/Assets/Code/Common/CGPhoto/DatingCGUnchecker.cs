/// <summary>
/// 約會 CG 的新標記: 角色的 CG 與碎片中擁有但還沒看過的
/// </summary>
public class DatingCGUnchecker : UncheckNotifyBase
{
    public int CharacterID;

    public override int UncheckStatistic()
    {
        PlayerDatingCGDAO playerCGDAO = DAOFactory.GetProxyDAO(ProxyDAOType.DatingCG) as PlayerDatingCGDAO;
        DatingCGDAO datingCGDAO = DAOFactory.GetDAO(DAOType.DatingCG) as DatingCGDAO;
        CheckedDAO checkedDAO = DAOFactory.GetDAO(DAOType.Checked) as CheckedDAO;

        int count = 0;
        foreach (DatingCGData cg in datingCGDAO.FindDateCGDataByRole(CharacterID))
        {
            if (playerCGDAO.HasCGByItemID(cg.item_id) && !checkedDAO.IsCheckedDatingCG(cg.item_id))
                count++;
            foreach (ChipCGData chip in datingCGDAO.FindChipsByCGID(cg.dating_picture_id))
                if (playerCGDAO.HasChip(chip.item_id) && !checkedDAO.IsCheckedDatingCG(chip.item_id))
                    count++;
        }
        return count;
    }
}
