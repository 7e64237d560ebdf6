/// <summary>
/// Formats the bank total with N0 at construction, e.g. 1234567 as 1,234,567 under an en-US
/// culture, and shows it when displayed.
/// </summary>
public class SetSumBankLabel : IDialogStategy 
{
    private UILabel BankLabel ;
    private string SumBank ;

    public SetSumBankLabel(UILabel banklabel, int sumBank)
    {
        BankLabel = banklabel;
        SumBank = sumBank.ToString("N0");
    }

    public void DispalyUI()
    {
        BankLabel.text = SumBank ;
    }
}
