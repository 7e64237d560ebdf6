/*
 * Pairs an icon ID with face and hair cloth IDs and a face name, and keeps such records in a list
 * holder that starts empty. ToString prints the three IDs but leaves out FaceName.
 */
using System.Collections.Generic;
namespace Assets.Script.DataAccess.DataStruct
{
    public class PlayerIconData
    {
        public int IconID;
        public int FaceID;
        public int HairID;
        public string FaceName;

        public PlayerIconData()
        {
        }

        public override string ToString()
        {
            string result = "PlayerIconData: \n";
            result += "IconID: " + this.IconID + "\n";
            result += "Face ClothID: " + this.FaceID + "\n";
            result += "Hair ClothID: " + this.HairID + "\n";
            return result;
        }
    }

    public class PlayerIconDataList
    {
        public List<PlayerIconData> allData;

        public PlayerIconDataList()
        {
            allData = new List<PlayerIconData>();
        }

        /// <summary>
        /// The finalizer only drops the list reference; it runs when the garbage collector reclaims
        /// the holder.
        /// </summary>
        ~PlayerIconDataList()
        {
            allData = null;
        }

    }
}
