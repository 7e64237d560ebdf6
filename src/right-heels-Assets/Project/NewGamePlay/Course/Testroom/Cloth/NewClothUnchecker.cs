/// <summary>
/// 單件服裝的新服裝標記: 擁有但未檢查過
/// </summary>
public class NewClothUnchecker : UncheckNotifyBase
{
    public ClothData ClothData;

    /// <summary>
    /// Gives 1 only when ClothData is set, owned and not yet checked, else 0, so it acts as a flag
    /// for one cloth.
    /// </summary>
    public override int UncheckStatistic()
    {
        HavingClothDAO havingClothDAO = DAOFactory.GetProxyDAO(ProxyDAOType.HavingCloth) as HavingClothDAO;
        CheckedDAO checkedDAO = DAOFactory.GetDAO(DAOType.Checked) as CheckedDAO;

        if (ClothData == null || !havingClothDAO.IsHavingCloth(ClothData.clothID) || checkedDAO.IsCheckedCloth(ClothData.clothID))
        {
            return 0;
        }
        return 1;
    }
}
