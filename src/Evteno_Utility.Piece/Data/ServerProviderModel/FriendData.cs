/*
 * Models friend records: a Friend whose login age arrives as minutes and is stored as readable
 * text, and a per-player, per-day gift flag. A FriendsData entry pairs a Friend with a join time
 * that is kept as a DateTime but exchanged as a string.
 */
using System;

public class Friend
{
    public int playerID; //會員ID
    public string name; //名稱
    public string icon; //頭像
    public string loginTimeStr; //玩家最後登入時間

    public Friend(){}

    //序列化用
    public int loginTime
    {
        set
        {
            string loginTime = string.Empty;
            // Negative minutes clamp to 0. Under 60 stays in minutes, 60 to 1439 becomes whole
            // hours, and 1440 or more becomes whole days, so 150 gives 2 hours and 3000 gives 2
            // days, both rounded down.
            if (value < 0) value = 0;
            if ( value < 60 && value >= 0)
            {
                loginTime = value.ToString() + "分鐘";
            }
            else if (value < 1440 && value >= 60)
            {
                loginTime =  (value / 60).ToString() + "小時";
            }
            else
            {
                loginTime =  (value / 1440).ToString() + "日";
            }

            this.loginTimeStr = loginTime;
        }
    }

    public override string ToString()
    {
        string data = "Friend\n";
        data += "PlayerID:" + playerID + "\n";
        data += "Name:" + name + "\n";
        data += "Icon:" + icon + "\n";

        return data;
    }

}

public class FriendDataGifs
{
    public int playerID;
    public bool Gifts;
    public int day;
    public FriendDataGifs()
    {
    }

}


public class FriendsData
{
    public Friend friend;
    public DateTime joinTime; //加入時間
    public bool Gifts; //贈送心
   
    public FriendsData() { }
     

    //序列化用
    public string joindatetime
    {
        get { return joinTime.ToString(); }
        set { joinTime = DateTime.Parse(value); }
    }

    public override string ToString()
    {
        string data = "Friend\n";
        // friend must be assigned, since its fields are read here without a null check.
        data += "PlayerID:" + friend.playerID + "\n";
        data += "Name:" + friend.name + "\n";
        data += "Icon:" + friend.icon + "\n";
        data += "LoginTime:" + friend.loginTimeStr + "\n";
        data += "JoinTime:" + joinTime + "\n";

        return data;
    }

}
