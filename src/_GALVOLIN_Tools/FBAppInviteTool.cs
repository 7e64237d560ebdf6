/*
 * Opens a Facebook friend-request dialog or a feed-share dialog and, when the user completes it,
 * calls a method by name on a scene object through SendMessage. Both dialogs store the target
 * object and method in the same static fields, so the most recent Create call decides who is
 * notified. If the user is not logged in, FBlogin runs instead of the dialog. The share and invite
 * flags then let AuthCallback reopen the requested dialog once login succeeds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FBAppInviteTool
{
	private static string CallBackObjectName = string.Empty;		// 邀請回呼的物件
	private static string CallBackMethodName = string.Empty;		// 邀請回呼的方法
	private delegate void IOSCallBack();

	/// <summary>
	/// Each Create call sets exactly one of these two flags. AuthCallback reads them to choose
	/// which dialog to reopen after login.
	/// </summary>
	private static bool share = false;
	private static bool invite = false;



	/// <summary>
	/// invite函数 -- 可以開啟視窗供給使用者自行邀請FB好友
	/// 在邀請完成後會回呼到自己傳進來的objectName中的methodName的方法
	/// </summary>
	public static void CreateFBAppInviteDialog(string objectName, string methodName)
	{
		CallBackObjectName = objectName;
		CallBackMethodName = methodName;

		share = false;
		invite = true;

		// When not logged in, no dialog is shown here. It is shown only after AuthCallback reports
		// a successful login.
		if (FB.IsLoggedIn)
		{
// 這邊是跳出邀請畫面，但是非Facebook App所建立
// "Come play the Love game!" --> 會在邀請時顯示在畫面內，可以用以描述Request
// "50" --> max_recipients，能一次請求最大人數為50人
// 由使用者自行選取要邀請的對象
			FB.AppRequest("Come play the Love game!",
				null, null,
				null, 50, string.Empty,
				"邀請好友",
				InviteCallBack
				);       
        }
        else
        {
            FBlogin();
        }
	}

	/// <summary>
	/// Share函数 -- 可以開啟視窗供給使用者自行對自己的FB動態牆發文
	/// 在發文完成後會回呼到自己傳進來的objectName中的methodName的方法
	/// </summary>
	public static void CreateFBAppShareDialog(string objectName, string methodName)
	{
		CallBackObjectName = objectName;
		CallBackMethodName = methodName;

		share = true;
		invite = false;

		if (FB.IsLoggedIn)
		{
// 這邊是跳出分享畫面，而不是直接發文
			  FB.Feed(
				string.Empty,
				"https://apps.facebook.com/" + FB.AppId + "/?challenge_brag" + (FB.IsLoggedIn ? FB.UserId : "quest"),
				"《戀愛習題》",
				"《戀愛習題》是一款專為女性設計的都會時尚戀愛遊戲。劇情改編自言情小說，當平凡的少女家長「夏雪」遇見韓氏企業風格迥異、迷人的三兄弟⋯.閨蜜的背叛、家庭的重擔與複雜多角的感情問題該如何抉擇？原來戀愛才是人生最大的習題⋯。",
				string.Empty,
				"https://images.example/share/banner.png",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				null, 
				ShareCallBack
				);            
        }
        else
        {
            FBlogin();
        }
	}

	/// <summary>
	/// 邀請的回呼函數
	/// </summary>
	/// <param name="result">result參數內有包含使用者點取了哪些要回傳的資訊</param>
	private static void InviteCallBack(FBResult result)
	{
		if (result.Error != null)
		{
			Debug.Log("InviteError:" + result.Error);
			return;
		}

		// The result text is parsed as JSON, and its "to" key holds the chosen recipients. If the
		// text does not parse or the key is absent, nothing is notified.
		var dict = Facebook.MiniJSON.Json.Deserialize(result.Text) as Dictionary<string, object>;
		
		object to;
		if (dict == null || !dict.TryGetValue("to", out to))
			return;

		var selectedFriends = (IEnumerable<object>)to;		// 要邀請的朋友(id)
		
		// Counting goes through LINQ on the recipients cast to IEnumerable<object>. For example,
		// picking three friends gives a count of 3 and one SendMessage call.
		int count = System.Linq.Enumerable.Count(selectedFriends);
		
		if(count > 0)
		{
			Debug.Log("邀請數:" + count);
			GameObject.Find(CallBackObjectName).SendMessage(CallBackMethodName);
		}
	}

	/// <summary>
	/// 分享的回呼函數
	/// </summary>
	/// <param name="response">分享的回傳值</param>
	private static void ShareCallBack(FBResult response)
	{
		if (response.Error != null)
		{
			Debug.Log("Share:"+response.Error);
			return;
		}
		var dict = Facebook.MiniJSON.Json.Deserialize(response.Text) as Dictionary<string, object>;
		
		object temp;
		// Only the "cancelled" key decides the outcome. True just logs, false notifies the stored
		// target, and if the key is missing nothing happens.
		if(dict.TryGetValue("cancelled", out temp))
		{
			if((bool)temp)
				Debug.Log("Share Canceled");			// 取消分享
			else
			{
                Debug.Log("Share Success");             // 成功分享
                GameObject.Find(CallBackObjectName).SendMessage(CallBackMethodName);
			}
		}
	}

	/// <summary>
	/// FB登入動作
	/// </summary>
	public static void FBlogin()
	{
		FB.Login("public_profile", 					// FB回傳訊息設定
				 AuthCallback);
	}

	/// <summary>
	/// FB登入回應
	/// </summary>
	/// <param name="result">result參數內有包含使用者點取了哪些要回傳的資訊</param>
	private static void AuthCallback(FBResult result)
	{
		string msg;
		if(result.Error != null)
		{
			msg = "Error Response\n" + result.Error;
			
		}
        // Share is checked before invite. After login, the dialog is reopened with the fixed names
        // "FBManager" and "FBInviteOnComplete", which replace whatever names the caller first
        // passed in.
        if ((FB.IsLoggedIn) && share)
        {
            msg = "FB login Success";
            CreateFBAppShareDialog("FBManager", "FBInviteOnComplete");
        }
        else if ((FB.IsLoggedIn) && invite)
        {
            msg = "FB login Success";
            CreateFBAppInviteDialog("FBManager", "FBInviteOnComplete");
        }
		else
		{
			msg = "FB login Fail";
		}

		Debug.Log(msg);
	}
}
