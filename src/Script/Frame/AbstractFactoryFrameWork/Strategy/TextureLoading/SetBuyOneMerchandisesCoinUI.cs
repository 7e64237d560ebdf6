/// <summary>
/// Toggles the dialog's Bank and Coin objects to match the payment type. eCurrency shows Bank and
/// hides Coin, Coin shows Coin and hides Bank, and any other type leaves both as they are.
/// </summary>
public class SetBuyOneMerchandisesCoinUI : IDialogStategy 
{
    private RemoveItemDialog RemoveItem ;
    private PaymentType Payment ;

    public SetBuyOneMerchandisesCoinUI(RemoveItemDialog removeItem,PaymentType payment)
    {
        RemoveItem = removeItem;
        Payment = payment;
    }

    public void DispalyUI()
    {
        if(Payment == PaymentType.eCurrency)
        {
            RemoveItem.Bank.SetActive(true);
            RemoveItem.Coin.SetActive(false);
        }
        else if( Payment == PaymentType.Coin )
        {
            RemoveItem.Bank.SetActive(false);
            RemoveItem.Coin.SetActive(true);
        }
    }   
}
