/*
 * Holds outfit background rows, each naming an item, a background type and a bundle, inside a list
 * the constructor creates empty; neither type overrides ToString.
 */
using System.Collections.Generic;
namespace Assets.Script.DataAccess.DataStruct
{
/// <summary>
/// 造型背景
/// </summary>
    public class Background
    {
        public int backgroundID;
        public int itemID;
        public string backgroundType;
        public string bundleName;
        public Background(){}
    }


    public class BackgroundList
    {
        public List<Background> allData;
        public BackgroundList()
        {
            allData  = new List<Background> ();
        }
    }
}
