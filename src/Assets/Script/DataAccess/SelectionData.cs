/*
 * Holds one selection entry: its chapter, display text, heart and coin values, a jumpto target and
 * a reward ID, plus a list holder that starts empty.
 */
using System.Collections.Generic;

namespace Assets.Script.DataAccess
{
    public class SelectionData
    {
        public int selectionID;
        public int chapterID;
        public string text;
        public int heart;
        public int coin;
        public int jumpto;
        public int rewardID;

        public SelectionData()
        {
        }
    }

    public class SelectionDataList
    {
		public List<SelectionData> allData;
		
        public SelectionDataList()
        {
			allData = new List<SelectionData>();
        }
    }
}
