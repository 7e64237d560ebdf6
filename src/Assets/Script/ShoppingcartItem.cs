/// <summary>
/// Holds a merchandise ID, payment type and story ID; ToString prints the story ID under the label
/// StoreType.
/// </summary>
public class ShoppingcartItem
{
    public int Merchandiseid;
    public PaymentType Payment;
    public int StoryID;

	public ShoppingcartItem()
	{
		
	}

	public override string ToString()
	{
		string result = "ShoppingcartItem:" + this.Merchandiseid + "\n";
		result += "Payment:" + this.Payment + "\n";
		result += "StoreType:" + this.StoryID + "\n";
		return result;
	}
}
