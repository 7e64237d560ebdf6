/*
 * Four outfit mission kinds: story, calendar, theme and dating missions.
 */
namespace Assets.Script.DataAccess
{
	public enum OutfitMissionType
	{
		Story,
		Calendar,
		Theme,
		Dating
	}
}
