/*
 * Saved outfit record holding an ID, player data, a cloth block string, a theme ID and a creation
 * time, with the time string property exposing Time as current-culture text.
 */
using System;

public class OutfitBox
{
    public int OutfitBoxID;// 造型唯一ID

    public PlayerData TargetPlayerData; //角色資料

    public string ClothData; //服裝Block  Blocks-{ id, clothid }

    public int ThemeID;// 特效背景ID

    //序列化用
    public string time
    {
        get { return Time.ToString(); }
        // DateTime.Parse throws on null or unparseable text, so Time keeps its old value in that
        // case.
        set { Time = DateTime.Parse(value); }
    }

    public DateTime Time; //建立時間

    public override string ToString()
    {
        string OutfitBox = "OutfitBox data: \n";
        OutfitBox += "OutfitBoxID: "+ OutfitBoxID.ToString() +"\n";
        OutfitBox += "TargetPlayerData: "+ TargetPlayerData.ToString() +"\n";
        OutfitBox += "ClothData: "+ ClothData.ToString() +"\n";
        OutfitBox += "ThemeID: "+ ThemeID.ToString() +"\n";
        OutfitBox += "Time: "+ Time.ToString() +"\n";

        return OutfitBox;
    }
}
