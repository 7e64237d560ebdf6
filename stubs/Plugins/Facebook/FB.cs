// Stand-in of the Facebook SDK's FB, FBResult and delegates: no network; Init calls back at once, Login signs in
// one local stand-in user, AppRequest and Feed answer as if sent to one stand-in friend.
using System.Collections.Generic;

namespace Facebook
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate(FBResult result);
}

public class FBResult
{
	public FBResult(string text, string error)
	{
		Text = text;
		Error = error;
	}

	public string Text { get; private set; }
	public string Error { get; private set; }
}

public static class FB
{
	public const string StandInUserId = "100000000000001";
	public const string StandInFriendId = "100000000000002";

	static int requestCount;

	/// <summary>
	/// A fixed value here; the Facebook SDK reads the app ID from its settings.
	/// </summary>
	public static string AppId { get { return "100000000000000"; } }
	public static bool IsInitialized { get; private set; }
	public static bool IsLoggedIn { get; private set; }
	public static string UserId { get; private set; }
	public static string AccessToken { get; private set; }

	public static void Init(Facebook.InitDelegate onInitComplete, Facebook.HideUnityDelegate onHideUnity = null, string authResponse = null)
	{
		IsInitialized = true;
		if (onInitComplete != null) onInitComplete();
	}

	/// <summary>
	/// Empty here; the Facebook SDK logs an app activation event.
	/// </summary>
	public static void ActivateApp()
	{
	}

	/// <summary>
	/// Signs in at once with no dialog and ignores scope; the SDK shows a login dialog asking for
	/// the requested permissions.
	/// </summary>
	public static void Login(string scope = "", Facebook.FacebookDelegate callback = null)
	{
		IsLoggedIn = true;
		UserId = StandInUserId;
		AccessToken = "stand-in-access-token";
		Answer(callback, new Dictionary<string, object> {
			{ "is_logged_in", true }, { "user_id", UserId }, { "access_token", AccessToken } });
	}

	public static void Logout()
	{
		IsLoggedIn = false;
		UserId = null;
		AccessToken = null;
	}

	// The request goes to the one stand-in friend.
	public static void AppRequest(string message, string[] to = null, List<object> filters = null, string[] excludeIds = null,
		int? maxRecipients = null, string data = "", string title = "", Facebook.FacebookDelegate callback = null)
	{
		requestCount++;
		Answer(callback, new Dictionary<string, object> {
			{ "request", "9000000000" + requestCount }, { "to", new List<object> { StandInFriendId } } });
	}

	// The post is made, not cancelled.
	public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "",
		string linkDescription = "", string picture = "", string mediaSource = "", string actionName = "",
		string actionLink = "", string reference = "", Dictionary<string, string[]> properties = null,
		Facebook.FacebookDelegate callback = null)
	{
		requestCount++;
		Answer(callback, new Dictionary<string, object> {
			{ "cancelled", false }, { "post_id", StandInUserId + "_" + requestCount } });
	}

	static void Answer(Facebook.FacebookDelegate callback, Dictionary<string, object> result)
	{
		if (callback != null) callback(new FBResult(global::MiniJSON.Json.Serialize(result), null));
	}
}
