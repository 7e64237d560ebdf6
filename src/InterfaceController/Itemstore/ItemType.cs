/// <summary>
/// Item kinds: cloth through frame take 0 to 7, then explicit 97, 99, 100 and 101.
/// </summary>
public enum ItemType
{
	cloth,
	theme,
	item,
	system,
	bg,
	cg_dating,
	cg_story,
	frame,
	COIN = 99,
	EMONEY = 97,
	SUPERLIKE = 100,
	VOLTAGE = 101
}
