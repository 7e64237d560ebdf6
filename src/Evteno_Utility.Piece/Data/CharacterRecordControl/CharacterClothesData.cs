using System;
using System.Collections.Generic;
/// <summary>
/// 角色服裝記錄
/// </summary>
public class CharacterClothes
{
    // 道具在遊戲中的表現
    /// <summary>
    /// 適用的服裝類型 (從RoleClothType拿)
    /// </summary>
    public List<int> clothID; // actual data
    /// <summary>
    /// DCNT: 目前，維持舊的做法(idcloth_type : idcloth_outfit = 1 : 1)
    /// 記錄像真實應以此為主，前者只用來檢視「全部的衣服類型」是否裝備
    /// </summary>
    public List<int> nowClothID;  // shortcut record

    public CharacterClothes()
    {
        // Both lists start empty so callers can add IDs without null checks.
        clothID = new List<int>();
        nowClothID = new List<int>();
    }
    ~CharacterClothes()
    {
        clothID = null;
        nowClothID = null;
    }

}

//// 道具擁有
/// <summary>
/// 已購衣服
/// </summary>
public class PurchasedCloth
{
    public int clothID;
    public DateTime buyTime;
    public PurchasedCloth()
    {
    }
    //序列化用
    public string datetime
    {
        // Both directions use the current culture, so writer and reader need matching formats.
        // DateTime.Parse throws on a string it cannot read.
        get { return buyTime.ToString(); }
        set { buyTime = DateTime.Parse(value); }
    }
}
