/*
 * Constellation records with names and a sprite, plus dated detail records giving a color, charm
 * and place for a constellation ID, each with a list wrapper that starts empty.
 * ConstellationDetail.DateTime turns the date string into a current-culture short date string.
 */
using System;
using System.Collections.Generic;
namespace Assets.Script.DataAccess.DataStruct
{
    public class Constellation
    {
        public int ConstellationID;
        public string Name;
        public string E_Name;
        public string spriteName;
        public Constellation() { }
    }
    public class ConstellationList
    {
        public List<Constellation> allData;
        public ConstellationList()
        {
            allData = new List<Constellation>();
        }
        ~ConstellationList()
        {
            allData = null;
        }
    }
    public class ConstellationDetail
    {
        public int id;
        public string date;
        public int constellation_id;
        public string color;
        public string charm;
        public string place;
        public ConstellationDetail() { }

        public string DateTime
        {
            get
            {
                // Convert.ToDateTime returns DateTime.MinValue for a null date and throws
                // FormatException on text it cannot parse, and ToShortDateString drops the time
                // part.
                return Convert.ToDateTime(date).ToShortDateString();
            }
        }
    }
    public class ConstellationDetailList
    {
        public List<ConstellationDetail> allData;
        public ConstellationDetailList()
        {
            allData = new List<ConstellationDetail>();
        }
        ~ConstellationDetailList()
        {
            allData = null;
        }
    }
}
