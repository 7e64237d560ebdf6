/*
 * Store merchandise data: a Merchandise record ties an item and quantity to a store class and a
 * store, with on- and off-shelf times, a hot flag and a selling state, and MerchandisePrice pairs
 * a merchandise ID with a payment type and price. The on_shelf and off_shelf strings convert the
 * shelf times to and from current-culture text, and selling combines the manual flag with the
 * shelf window. MerchandiseList and MerchandisePriceList start with empty lists.
 */
using System; 
using System.Collections.Generic;

/// <summary>
/// 商品主記錄
/// </summary>
public class Merchandise
{
    /// <summary>
    /// 商品ID
    /// </summary>
    /// 
    public int merchandiseID;

    /// <summary>
    /// 道具種類ID
    /// </summary>
    public int storeClassID;

    /// <summary>
    /// 道具ID
    /// </summary>
    public int itemID;

    /// <summary>
    /// 數目
    /// </summary>
    public int qty;

    //序列化用

    /// <summary>
    /// 上架時間
    /// </summary>
    public DateTime onShelfTime;
    public string on_shelf
    {
        get { return onShelfTime.ToString(); }
        set {
            // A failed parse, null included, sets the time to default(DateTime), which is
            // DateTime.MinValue, instead of throwing.
            try
            {
                onShelfTime = DateTime.Parse(value);
            }
            catch {
                onShelfTime = default(DateTime);
            }
        }
    }

    /// <summary>
    /// 下架時間
    /// </summary>
    public DateTime offShelfTime;
    public string off_shelf
    {
        get { return offShelfTime.ToString() ; }
        set { 
            try{
                offShelfTime = DateTime.Parse (value); 
            }catch{
                // As with on_shelf, a bad value becomes DateTime.MinValue, and an off-shelf time
                // of MinValue makes the shelf window in selling always false.
                offShelfTime = default(DateTime);
            }
        }
    }
    
    public bool isHot;
    public bool isSelling;
    public bool selling
    {
        get {
            // A true isSelling wins outright; only when it is false does the shelf window decide.
            if (isSelling == true)
            {
                return true;
            }

            DateTime now = DateTime.Now;
            // Both bounds are exclusive and use local time: with on-shelf at 10:00 and off-shelf
            // at 18:00 on the same day, 12:00 gives true, while exactly 10:00 or 18:00 gives
            // false.
            return (now > onShelfTime && now < offShelfTime);
        }
        // Setting false does not force false, because the getter then falls back to the shelf
        // window.
        set 
        { isSelling = value; }
    }
    /// <summary>
    /// 商店ID
    /// </summary>
    public int storeID;

    /// <summary>
    /// 商店URL
    /// </summary>
    public string url;
 
    public override string ToString()
    {
        string data = "id:" + merchandiseID + "\n";
        data += "storeClassID:" + storeClassID + "\n";
        data += "itemID:" + itemID + "\n";
        data += "selling:" + selling + "\n";
        data += "storeID:" + storeID + "\n";
        data += "url:" + url + "\n";
        data += "onshelf:" + on_shelf + "\n";
        data += "offshelf:" + off_shelf + "\n";
        return data;
    }
}
public class MerchandiseList
{
    public List<Merchandise> allData;
    public MerchandiseList()
    {
        allData = new List<Merchandise>();
    }
    public override string ToString()
    {
        string MerchandiseList = "MerchandiseList:\n";
        foreach (Merchandise data in allData)
        {
            MerchandiseList += data.ToString();
        }
        return MerchandiseList;
    }
}

public class MerchandisePrice
{
    public int merchandiseID;
    public PaymentType Payment;
    public int Price;

    public override string ToString()
    {
        string data = "MerchandisePrice:\n";
        data += "merchandiseID" + merchandiseID + "\n";
        data += "Payment" + Payment.ToString() + "\n";
        data += "Price" + Price + "\n";
        return data;
    }
}

public class MerchandisePriceList
{

    public List<MerchandisePrice> allData;
    public MerchandisePriceList()
    {
        allData = new List<MerchandisePrice>();
    }
    public override string ToString()
    {
        string merchandisePriceList = "MerchandisePriceList:\n";
        foreach (MerchandisePrice data in allData)
        {
            merchandisePriceList += data.ToString();
        }
        return merchandisePriceList;
    }

}


/// <summary>
/// 訊息格式資料
/// </summary>
public class MessagePatternData
{
    public int id; //郵件圖Prefab
    public string pattern; //郵件主題
    public string note; 
    public MessagePatternData() { }
}

public class MessagePatternList
{
    public List<MessagePatternData> allData;
    public MessagePatternList()
    {
    }
}
