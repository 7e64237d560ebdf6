/// <summary>
/// Formats the coin total with N0 at construction, giving culture group separators and no decimals,
/// and shows it when displayed.
/// </summary>
public class SetSumCoinLabel : IDialogStategy 
{
    private UILabel CoinLabel ;
    private string SumCoin ;

    public SetSumCoinLabel(UILabel coinlabel, int sumCoin)
    {
        CoinLabel = coinlabel;
        SumCoin = sumCoin.ToString("N0");
    }

    public void DispalyUI()
    {
        CoinLabel.text = SumCoin ;
    }
}
