/// <summary>
/// Store entry data with separate iOS and Android product ids, plus item id, price, amount and
/// content.
/// </summary>
public class MarketData {
	public string iOSProductID;
	public string androidProductID;
	public int itemID;
	public int price;
	public int amount;
	public string content;
}
