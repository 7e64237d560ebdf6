/// <summary>
/// 服裝類型的新服裝標記: 擁有但未檢查過的該類型服裝數
/// </summary>
public class NewClothMainTypeUnchecker : UncheckNotifyBase
{
    public int MainType;

    /// <summary>
    /// Counts owned clothes whose data has typeID equal to MainType and that are not checked yet.
    /// </summary>
    public override int UncheckStatistic()
    {
        HavingClothDAO havingClothDAO = DAOFactory.GetProxyDAO(ProxyDAOType.HavingCloth) as HavingClothDAO;
        ClothDAO clothDAO = DAOFactory.GetDAO(DAOType.Cloth) as ClothDAO;
        CheckedDAO checkedDAO = DAOFactory.GetDAO(DAOType.Checked) as CheckedDAO;

        int count = 0;
        foreach (PurchasedCloth cloth in havingClothDAO.GetAllHavingClothes())
        {
            ClothData data = clothDAO.SearchCloth(cloth.clothID);
            // Owned clothes with no cloth data are skipped; e.g. three owned type-2 clothes, one
            // checked, give 2 when MainType is 2.
            if (data != null && data.typeID == MainType && !checkedDAO.IsCheckedCloth(cloth.clothID))
            {
                count++;
            }
        }
        return count;
    }
}
