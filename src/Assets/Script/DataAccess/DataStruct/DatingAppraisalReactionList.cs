/*
 * Holds appraisal reaction rows, each tying a reaction ID and a dating ID to a jump target and an
 * appraisal value, plus a list wrapper whose constructor starts with an empty list. Both types
 * override ToString to build a multi-line debug dump. The list's dump is its header followed by
 * each row's dump in list order.
 */
using System.Collections.Generic;
namespace Assets.Script.DataAccess.DataStruct
{
    /// <summary>
    /// AppraisalReaction
    /// </summary>
    public class DatingAppraisalReaction
    {
        public int DatingReactionID;
        public int DatingID;
        public int Jumpto;
        public int Appraisal;

        public DatingAppraisalReaction() { }

        public override string ToString()
        {
            string DatingAppraisalReactiondata = "DatingAppraisalReaction: \n";
            DatingAppraisalReactiondata += "DatingReactionID: " + DatingReactionID + "\n";
            DatingAppraisalReactiondata += "DatingID: " + DatingID + "\n";
            DatingAppraisalReactiondata += "Jumpto: " + Jumpto + "\n";
            DatingAppraisalReactiondata += "Appraisal: " + Appraisal + "\n";
            return DatingAppraisalReactiondata;
        }
    }

    public class DatingAppraisalReactionList
    {
        public List<DatingAppraisalReaction> allData;
        public DatingAppraisalReactionList()
        {
            allData = new List<DatingAppraisalReaction>();
        }

        public override string ToString()
        {
            string DatingAppraisalReactionList = "DatingAppraisalReactionList: \n";
            // Each row's text ends with a newline, so rows stack without extra separators, and an
            // empty list returns only the header line.
            foreach (var data in allData)
            {
                DatingAppraisalReactionList += data.ToString();
            }
            return DatingAppraisalReactionList;
        }
    }        
}
