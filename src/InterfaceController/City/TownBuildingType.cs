/// <summary>
/// Seven town building kinds, from Store at 0 to SuperMall at 6.
/// </summary>
public enum TownBuildingType
{
	Store,
	OutfitBuilding,
	Astrology,
	Community,
	LeaderBoard,
	FashionBattle,
	SuperMall
}
