/*
 * Records one player's submission for an outfit mission: who sent it, the cloth IDs worn,
 * background, time, likes, score and rank. Cloth IDs live in clothList, and the cloths property
 * converts them to and from one comma-separated string. The record list's ToString prints the
 * entry count before the records' dumps.
 */
using System;
using System.Collections.Generic;

namespace Assets.Script.DataAccess
{
    public class OutfitMissionRecord
    {
        public int recordID;

        public int playerID;

        public string playerName;

        public string iconPath;

        public int missionID;

        public List<int> clothList;

        /// <summary>
        /// The getter joins clothList with commas and no trailing comma, e.g. [3, 15, 7] gives
        /// "3,15,7" and an empty list gives an empty string; clothList must be non-null before
        /// reading.
        /// </summary>
        public string cloths
        {
            get
            {
                string cloth = string.Empty;

                for (int i = 0; i < clothList.Count; i++)
                {
                    cloth += clothList[i];

                    if (i != clothList.Count - 1)
                    {
                        cloth += ",";
                    }
                }

                return cloth;
            }

            // The setter splits on commas and converts each piece with Convert.ToInt32, replacing
            // clothList with a new list; "3,15,7" gives [3, 15, 7], while an empty string yields
            // one empty piece, which throws FormatException, as does any non-numeric piece.
            set
            {
                string[] clothstrs = value.Split(',');
                List<int> value2 = new List<int>();
                for (int i = 0; i < clothstrs.Length; i++)
                {
                    value2.Add(Convert.ToInt32(clothstrs[i]));
                }

                this.clothList = value2;
            }
        }

        public int bg_id;

        public DateTime time;

        public int like;

        public int score;

        public int rank;

        public bool isLike;

        public OutfitMissionRecord()
        { }

        public void OutfitMisionRecord()
        {

        }

        public override string ToString()
        {
            string result = "OutfitMisionRecord:\n";
            result += "playerID" + playerID.ToString() + "\n";
            result += "playerName" + playerName + "\n";

            result += "recordID" + recordID + "\n";
            result += "cloths" + clothList + "\n";
            result += "bg_id" + bg_id + "\n";
            result += "time" + time + "\n";
            result += "like" + like + "\n";
            result += "score" + score + "\n";
            result += "rank" + rank + "\n";
            result += "isLike" + isLike + "\n";
            return result;
        }
    }

    public class OutfitMissionRecordList
    {
        public List<OutfitMissionRecord> allData;

        public OutfitMissionRecordList()
        {
            allData = new List<OutfitMissionRecord>();
        }

        public override string ToString()
        {
            string result = "OutfitMissioRecordList :" + allData.Count + "\n";

            foreach(OutfitMissionRecord record in allData)
            {
                result += record.ToString();
            }

            return result;
        }
    }
}
