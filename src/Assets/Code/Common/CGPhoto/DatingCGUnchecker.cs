/// <summary>
/// 約會 CG 的新標記: 相簿顯示的角色 CG (擁有整張時) 或碎片中還沒看過的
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
            // 相簿顯示的: 擁有整張 CG 時只有 CG, 否則是擁有的碎片
            if (playerCGDAO.HasCGByItemID(cg.item_id))
            {
                // An owned whole CG counts at most once. Its chips are then skipped even when
                // held, matching what the album shows.
                if (!checkedDAO.IsCheckedDatingCG(cg.item_id))
                    count++;
                continue;
            }
            // Without the whole CG, each held chip not yet checked adds one. For example, two held
            // chips with one checked adds 1.
            foreach (ChipCGData chip in datingCGDAO.FindChipsByCGID(cg.dating_picture_id))
                if (playerCGDAO.HasChip(chip.item_id) && !checkedDAO.IsCheckedDatingCG(chip.item_id))
                    count++;
        }
        return count;
    }
}
