/// <summary>
/// 購物車結帳的合計: 件數, 金幣, 鑽石
/// </summary>
public class ItemSum
{
    public int SumItem;
    public int SumCoin;
    public int SumeCurrency;
}
