/*
 * Defines fashion contest records: the contest, a player's entry state, worn clothes with counts,
 * ranking rows, contestants and per-player entries, each list holder starting empty. Two dates are
 * kept as DateTime and also exposed as strings whose setters parse text, so unparsable text throws
 * on assignment. VogueRankList adds name lookups whose rank is the 1-based list position, so it
 * reflects standing only when the list is kept in rank order.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
namespace Assets.Script.DataAccess.DataStruct
{
    public class VogueRequestData
    {
        public int VogueID;

        public int LastVogueID;

        public int Integration;

        public int Rank;

        public int Count;

        public bool IsJoin;

        public string ClothID;

        public DateTime Time;

        /// <summary>
        /// The getter formats Time with the current culture's general pattern, which has no
        /// fractional seconds, so a get-then-set round trip drops milliseconds; the setter throws
        /// FormatException on text DateTime.Parse rejects.
        /// </summary>
        public string AppraiseTime
        {
            get
            {
                return Time.ToString();
            }
            set
            {
                Time = System.DateTime.Parse(value);
            }
        }

        public VogueRequestData()
        {
        }

        /// <summary>
        /// Time and AppraiseTime both come from Time.ToString(), so the same moment is printed
        /// twice.
        /// </summary>
        public override string ToString()
        {
            string result = "VogueRequestData: \n";
            result += "VogueID: " + VogueID + "\n";
            result += "LastVogueID: " + this.LastVogueID + "\n";
            result += "Intergration: " + this.Integration + "\n";
            result += "Rank: " + this.Rank + "\n";
            result += "Count: " + this.Count + "\n";
            result += "IsJoin: " + this.IsJoin + "\n";
            result += "ClothID: " + this.ClothID + "\n";
            result += "Time: " + this.Time + "\n";
            result += "AppraiseTime: " + this.AppraiseTime + "\n";
            return result;
        } 

    }

    public class VogueWearing
    {
		public string ClothID;
		public int Count;

        public VogueWearing() { }
    }

    public class VogueRank
    {
        public string PlayerName;
        public int Integration;

        public VogueRank() { }
    }

    public class VogueRankList
    {
        public List<VogueRank> allData; 

        public VogueRankList()
        {
            allData = new List<VogueRank>();
        }

        /// <summary>
        /// Matches names with ordinal, case-sensitive string.Equals and returns the first hit, or
        /// null for a null or empty list or no match.
        /// </summary>
        public VogueRank FindPlayerByName(string playerName)
        {
            if (allData == null || allData.Count == 0)
                return null;
            return allData.Find(p => string.Equals(p.PlayerName, playerName));
        }

        /// <summary>
        /// FindIndex gives -1 on no match, so a missing player returns 0, the same as a null or
        /// empty list; a first match at index 2 returns 3.
        /// </summary>
        public int FindRankByName(string playerName)
        {
            if (allData == null || allData.Count == 0)
                return 0;
            return allData.FindIndex(p => string.Equals(p.PlayerName, playerName)) + 1;
        }

    }

    public class Contestants
    {
        public int PlayerID;

        public string PlayerName;

        public string Icon;

        public string ClothID;

        

        public Contestants() { }
    }

    public class ContestantsList
    {
        public List<Contestants> allData; 
        public ContestantsList()
        {
            allData = new List<Contestants>();
        }
    }

    public class Vogue
    {
        public int VogueID;

        public string Title;

        public string Content;

        public string Image;

        public string Picture;

        public DateTime EndTime;

        /// <summary>
        /// Works like AppraiseTime, but reads and writes EndTime.
        /// </summary>
        public string endtime
        {
            get
            {
                return EndTime.ToString();
            }
            set
            {
                EndTime = System.DateTime.Parse(value);
            }
        }

        public Vogue() { }

        /// <summary>
        /// Prints Title under the label VogueName and leaves out Picture and EndTime.
        /// </summary>
        public override string ToString()
        {
            string result = "Vogue: \n";
            result += "VogueID: " + this.VogueID + "\n";
            result += "VogueName: " + this.Title + "\n";
            result += "Content: " + this.Content + "\n";
            result += "Image: " + this.Image + "\n";
            return result;
        }

    }

    public class VogueList
    {
        public List<Vogue> allData;
        public VogueList()
        {
            allData = new List<Vogue>();
        }

        public override string ToString()
        {
            string result = "VogueList: \n";
            foreach (Vogue vogue in allData)
            {
                result += vogue.ToString();
            }
            return result;
        }
    }

    public class RankPlayerData
    {
        public int Rank;
        public int PlayerID;
        public string PlayerName;
        public string Icon;
        public string ClothID;

        public RankPlayerData() { }

        /// <summary>
        /// Prints Rank under the label RankID.
        /// </summary>
        public override string ToString()
        {
            string result = "RankPlayerData: \n";
            result += "RankID: " + this.Rank + "\n";
            result += "PlayerID: " + this.PlayerID + "\n";
            result += "PlayerName: " + this.PlayerName + "\n";
            result += "ClothID: " + this.ClothID + "\n";
            result += "Icon: " + this.Icon + "\n";
            return result;
        } 
    }

    public class VoguePlayerData
    {
        public int VogueID;

        public int PlayerID;

        public string PlayerName;

        public string Icon;

        public string ClothID;
        
        

        public VoguePlayerData() { }

        public override string ToString()
        {
            string result = "VoguePlayerData: \n";
            result += "VogueID: " + this.VogueID + "\n";
            result += "PlayerID: " + this.PlayerID + "\n";
            result += "PlayerName: " + this.PlayerName + "\n";
            result += "ClothID: " + this.ClothID + "\n";
            result += "Icon: " + this.Icon + "\n";
            return result;
        } 
    }
}
