/*
 * Describes an outfit mission by ID, mission type, title, description and a tonality ID, with a
 * list holder that starts empty. The list's ToString adds a blank line after each mission's dump,
 * so missions are separated by an empty line under one header.
 */
using System.Collections.Generic;

namespace Assets.Script.DataAccess
{
    public class OutfitMission
    {
		public int missionID;

        public OutfitMissionType type;

        public string title;

        public string description;

        public int tonalityID;

        public OutfitMission()
        {

        }

        public override string ToString()
        {
			string result = "OutfitMission:" + this.missionID + "\n";
            result += "type:" + this.type + "\n";
            result += "title" + this.title + "\n";
            result += "description:" + this.description + "\n";
            result += "tonalityID:" + this.tonalityID + "\n";
            return result;

        }
    }

    public class OutfitMissionList
    {
        public List<OutfitMission> allData;

        public OutfitMissionList()
        {
            allData = new List<OutfitMission>();
        }

        public override string ToString()
        {
            string result = "OutiftMission\n";
            foreach(OutfitMission outfitMissionData in this.allData)
            {
                result += outfitMissionData.ToString() + "\n";
            }

            return result;
        }
    }
}
