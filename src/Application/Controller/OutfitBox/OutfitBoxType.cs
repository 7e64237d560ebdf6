/*
 * Three kinds of outfit box: the player's own, traced and social.
 */
namespace Assets.Script.Application.Controller.OutfitBox
{
	public enum OutfitBoxType
	{
		MyOutfitBoxType,
		TraceOutfitBoxType,
		SocialOutfitBoxType
	}
}
