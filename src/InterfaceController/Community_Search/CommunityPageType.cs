/// <summary>
/// Community page kinds: the player's friends list or a random list.
/// </summary>
public enum CommunityPageType
{
	MyFriends,
	Random
}
