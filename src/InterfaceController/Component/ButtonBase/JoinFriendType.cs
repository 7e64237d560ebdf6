/// <summary>
/// Answer to a friend join request, either accept or reject it.
/// </summary>
public enum JoinFriendType
{
	Accept,
	Reject
}
