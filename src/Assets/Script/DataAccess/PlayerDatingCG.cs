/*
 * Holds a player's dating CG items and CG chip items, each identified only by an item_id, in two
 * separate lists that the holder's constructor creates empty. The holder's ToString prints every
 * CG ID first, then a chip header, then every chip ID, one per line.
 */
using System.Collections.Generic;

namespace Assets.Script.DataAccess
{
    public class PlayerDatingCGChip
    {
        public int item_id;

        public PlayerDatingCGChip()
        {
            
        }

        public override string ToString()
        {
            return "item_id:" + this.item_id + "\n";
        }
    }

    public class PlayerDatingCG
    {
        public int item_id;

        public PlayerDatingCG()
        {
            
        }

        public override string ToString()
        {
            return "item_id:" + this.item_id + "\n";
        }
    }


    public class PlayerDatingCGList
    {
        public List<PlayerDatingCG> cgList;

        public List<PlayerDatingCGChip> chipList;

        public PlayerDatingCGList()
        {
            cgList = new List<PlayerDatingCG>();
            chipList = new List<PlayerDatingCGChip>();
        }

        public override string ToString()
        {
            string result = "PlayerDatingCGList:\n";

            foreach (PlayerDatingCG cg in this.cgList)
            {
                result += cg.ToString();
            }

            // The chip header is always written, so an empty holder prints just the two headers.
            result += "PlayerDatingCGChip:\n";

            foreach (PlayerDatingCGChip cgChip in this.chipList)
            {
                result += cgChip.ToString();
            }

            return result;
        }
    }
}
