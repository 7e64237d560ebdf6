/// <summary>
/// Wraps another player's data with friend and gift flags for a visit; ToString needs
/// VisitPlayerData set, since it calls its ToString.
/// </summary>
public class VisitPlayer
{
    public PlayerData VisitPlayerData;
    
    public bool GiftFriendStory;

    //前往的使用者與玩家的好友關係
    public bool IsFriend;

	public VisitPlayer()
	{
		
	}

	public override string ToString()
	{
		string result = "VisitPlayer data: \n";
		result += "VisitPlayerData: " + this.VisitPlayerData.ToString() + "\n";
		result += "IsFriend: " + this.IsFriend.ToString() + "\n";
		result += "GiftFriendStory: " + this.GiftFriendStory.ToString() + "\n";
		return result;
	}
}
