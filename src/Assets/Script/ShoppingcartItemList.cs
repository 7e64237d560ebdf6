/*
 * Keeps shopping cart items in a list created empty at construction.
 */
using System.Collections.Generic;

public class ShoppingcartItemList
{
	public List<ShoppingcartItem> allData;

	public ShoppingcartItemList()
	{
		allData = new List<ShoppingcartItem>();
	}

	~ShoppingcartItemList()
	{
		allData = null;
	}
	
}
