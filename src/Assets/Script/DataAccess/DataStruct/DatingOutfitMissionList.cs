/*
 * Describes outfit missions used in dating, each linking a mission, character and talk to a start
 * and end index, plus a list wrapper that joins the row dumps into one debug string.
 */
using System.Collections.Generic;

namespace Assets.Script.DataAccess.DataStruct
{
    /// <summary>
    /// 造型任務單資料結構
    /// </summary>
    public class DatingOutfitMission
    {
        public int DatingOutfitID;
        public int MissionID;
        public int CharacterID;
        public int TalkID;
        public int StartIndex;
        public int EndIndex;

        public DatingOutfitMission() { }

        /// <summary>
        /// The dump covers every field except CharacterID.
        /// </summary>
        public override string ToString()
        {
            string DatingOutfitMissiondata = "Dating: \n";
            DatingOutfitMissiondata += "DatingID: " + DatingOutfitID + "\n";
            DatingOutfitMissiondata += "MissionID: " + MissionID + "\n";
            DatingOutfitMissiondata += "TalkID: " + TalkID + "\n";
            DatingOutfitMissiondata += "StartIndex: " + StartIndex + "\n";
            DatingOutfitMissiondata += "EndIndex: " + EndIndex + "\n";
            return DatingOutfitMissiondata;
        }
    }

    public class DatingOutfitMissionList
    {
        public List<DatingOutfitMission> allData;
        /// <summary>
        /// The constructor leaves allData null, so a list has to be assigned before ToString walks
        /// it.
        /// </summary>
        public DatingOutfitMissionList() { }

        public override string ToString()
        {
            string DatingOutfitMissionListdata = "DatingList: \n";
            foreach (DatingOutfitMission data in allData)
            {
                DatingOutfitMissionListdata += data.ToString();
            }
            return DatingOutfitMissionListdata;
        }

    }

}
