/*
 * Loads the market product list and splits it by platform, with each result sorted by ascending
 * price.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;



public class MarketDAO : IDAO
{
    /// <summary>
    /// Stays null until LoadData runs, so the Find methods need LoadData to be called first.
    /// </summary>
    private List<MarketData> marketList;

    public MarketDAO()
    {
    }


    public void LoadData()
    {
        marketList = DAOStaticService.Get<List<MarketData>>("static_market_list");
    }

    public List<MarketData> FindAndoridMarketData()
    {
        // An Android entry is one with no iOS product id, whether null or empty.
        var sourceData = marketList.FindAll(e => e.iOSProductID == string.Empty || e.iOSProductID==null);

        sourceData = sourceData.OrderBy(e => e.price).ToList();

        return sourceData;
    }

    public List<MarketData> FindiOSMarketData()
    {
        // Also, an iOS entry is one with no Android product id.
        var sourceData = marketList.FindAll(e => e.androidProductID == string.Empty || e.androidProductID==null);

        sourceData = sourceData.OrderBy(e => e.price).ToList();

        return sourceData;

    }
}
