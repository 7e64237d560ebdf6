/*
 * Links a theme ID to an item and two background IDs; ThemeList holds themes, starting empty.
 */
using System.Collections.Generic;

public class Theme
{
	public int themeID;

	public int itemID;

	public int playerBGID;

	public int testroomBGID;

	public Theme ()
	{
	}
}

public class ThemeList
{
	public List<Theme> allData;

	public ThemeList ()
	{
		this.allData = new List<Theme>();
	}
}
