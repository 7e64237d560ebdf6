/*
 * Loads themes under "theme" and finds one by theme ID or by item ID, returning null when none
 * matches. LoadData must run first, because the constructor leaves the list null.
 */
using Assets.Script.DataAccess;
using UnityEngine;

public class ThemeDAO : IDAO
{
    private ThemeList ThemeList;

    public ThemeDAO()
        : base()
    {
    }

    public void LoadData()
    {
        ThemeList = DAOStaticService.Get<ThemeList>("theme");
    }

    public Theme FindTheme(int themeid)
    {
        Theme data = ThemeList.allData.Find(e => e.themeID.Equals(themeid));
        if (data == null)
        {
            return null;
        }
        return data;
    }

    public Theme FindThemeByItemid(int itemid)
    {
        Theme data = ThemeList.allData.Find(e => e.itemID.Equals(itemid));
        return data != null ? data : null;
    }
}
