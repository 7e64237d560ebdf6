/// <summary>
/// Kinds of mail to create: a plain mail or a friend join.
/// </summary>
public enum CreateMailType
	{
		Mail,
		JoinFriend,
	}
