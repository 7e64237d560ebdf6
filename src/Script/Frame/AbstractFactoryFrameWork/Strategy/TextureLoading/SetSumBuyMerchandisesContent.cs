/// <summary>
/// Writes the item count into a fixed text template on the label when displayed.
/// </summary>
public class SetSumBuyMerchandisesContent : IDialogStategy 
{
    private UILabel Content ;
    private int Sum ;

    public SetSumBuyMerchandisesContent(UILabel content, int sum)
    {
        Content = content;
        Sum = sum;
    }

    public void DispalyUI()
    {
        Content.text = "共 " + Sum + " 件商品" ;
    }
}
