/// <summary>
/// Visit kinds: the player's own outfit, a social outfit, or a visit.
/// </summary>
public enum VisitType
{
	MyOutfit,
	SocialOutfit,
	Visit
}
