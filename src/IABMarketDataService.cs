/*
 * Static helpers that fetch a market product list, one for Android and one for iOS, from the DAO
 * that DAOFactory returns for the MarketList type, cast to MarketDAO.
 */
using UnityEngine;
using System.Collections.Generic;

public class IABMarketDataService {
    public IABMarketDataService() { }

    public static List<MarketData> AndoridMarketData() {
        MarketDAO dao = DAOFactory.GetDAO(DAOType.MarketList) as MarketDAO;
        List<MarketData> model = dao.FindAndoridMarketData();
        return model;
    }

    public static List<MarketData> iOSMarketData() {
        MarketDAO dao = DAOFactory.GetDAO(DAOType.MarketList) as MarketDAO;
        List<MarketData> model = dao.FindiOSMarketData();
        return model;
    }
}
