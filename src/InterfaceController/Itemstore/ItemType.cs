public enum ItemType
{
	cloth,
	theme,
	item,
	system,
	bg,
	cg_dating,
	cg_story,
	frame
}
