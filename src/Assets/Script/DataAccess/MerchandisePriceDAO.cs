/*
 * Keeps the merchandise_payment price table and answers price queries for a merchandise id. One
 * overload reduces all prices of an item to the highest coin price and the highest eCurrency
 * price. The other returns the single entry for one payment type. A null load result is replaced
 * with an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class MerchandisePriceDAO : IDAO
{
    public MerchandisePriceList MerchandisePriceList;

    public MerchandisePriceDAO()
    {
        this.MerchandisePriceList = new MerchandisePriceList();
    }

    public void LoadData()
    {
        MerchandisePriceList localData = DAOStaticService.Get<MerchandisePriceList>("merchandise_payment");

        if (localData != null)
        {
            this.MerchandisePriceList = localData;
        }
        else
        {
            this.MerchandisePriceList = new MerchandisePriceList();
        }

    }

    public List<MerchandisePrice> FindPrice(int merchandiseID)
    {
        // FindAll builds a new list, so clearing it later does not touch allData.
        var SourcePrice = this.MerchandisePriceList.allData.FindAll(e => e.merchandiseID == merchandiseID);

        // After sorting by descending price, element 0 is the highest coin price.
        var coinList = SourcePrice.FindAll(e => e.Payment == PaymentType.Coin).OrderByDescending(e=>e.Price).ToList();

        var eCurrencyList = SourcePrice.FindAll(e => e.Payment == PaymentType.eCurrency).OrderByDescending(e=>e.Price).ToList();

        // newList is the same list object as SourcePrice. The coin and eCurrency lists keep their
        // own references, so clearing it loses nothing needed.
        var newList = SourcePrice;

        newList.Clear();

        // For example, coin entries priced 100 and 80 plus one eCurrency entry priced 5 give the
        // result [coin 100, eCurrency 5].
        if(coinList.Count>0)
        {
            newList.Add(coinList[0]);
        }

        if (eCurrencyList.Count > 0)
        {
            newList.Add(eCurrencyList[0]);
        }

        if (newList.Count > 0)
        {
            return newList;
        }
        // Reached when the item has no coin or eCurrency entries, and returns an empty list.
        return SourcePrice = new List<MerchandisePrice>();




    }

    public void Add(MerchandisePrice price)
    {
        // The Equals check keeps an equal entry from being added twice.
        var source = this.MerchandisePriceList.allData.Find(e=>e.Equals(price));

        if (source == null)
        {
            this.MerchandisePriceList.allData.Add(price);
        }

    }

    public void Remove(MerchandisePrice price)
    {
        var source = this.MerchandisePriceList.allData.Find(e => e.Equals(price));

        if (source != null)
        {
            this.MerchandisePriceList.allData.Remove(price);
        }
    }

    public MerchandisePrice FindPrice(int id, PaymentType paymentType)
    {
        var source = this.MerchandisePriceList.allData.Find(e => e.merchandiseID == id && e.Payment == paymentType);

        if (source != null)
        {
            return source;
        }

        // No match gives a new default MerchandisePrice instead of null.
        return source = new MerchandisePrice();
    }
}
