/// <summary>
/// Holds a player's account values: identity, point and currency balances, current cloth and theme,
/// invite, story, like and icon data, mission tickets and love energy, plus settings. ToString
/// prints the fields from Playerid to IconPath and then LoveEnergy, one per line, with no newline
/// after the last. MissionTicket, cloth_type, constellation and agreeNotification are not printed.
/// </summary>
public class PlayerData
{
    public int Playerid;

    public string PlayerName;

    public int SystemPoints;

    public int SocialPoints;

    public int GameCoins;

	public int eCurrency;

    public string cloth_now;

    public int theme_now;

    public int invite_id;

    public int SendFriendStory;

    public int Like;

    public string IconPath;

    public int MissionTicket;
    
    public int loveEnergy;
    public string cloth_type;
    public int constellation; //星座
    public bool agreeNotification; //是否同意接收推送。

	public PlayerData()
    {
        
    }

    public override string ToString()
    {
        string result = "PlayerData\n";
        result += "Playerid:" + Playerid + "\n";
        result += "PlayerName:" + PlayerName + "\n";
        result += "SystemPoints:" + SystemPoints + "\n";
        result += "SocialPoints:" + SocialPoints + "\n";
        result += "GameCoins:" + GameCoins + "\n";
		result += "eCurrency:" + eCurrency + "\n";
        result += "cloth_now:" + cloth_now + "\n";
        result += "theme_now:" + theme_now + "\n";
        result += "invite_id:" + invite_id + "\n";
        result += "SendFriendStory:" + SendFriendStory + "\n";
        result += "Like:" + Like + "\n";
        result += "IconPath:" + IconPath + "\n";
        result += "LoveEnergy:" + loveEnergy;

        return result;
    }
}
//玩家基本資料
