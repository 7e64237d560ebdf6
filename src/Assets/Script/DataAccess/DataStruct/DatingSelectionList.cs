/*
 * Models dating choice options, each with display text, an answer flag and a jump target,
 * collected in a list that starts empty. ToString on the list joins a header and each option's
 * multi-line dump, so the output grows with the option count.
 */
using System.Collections.Generic;
namespace Assets.Script.DataAccess.DataStruct
{
    /// <summary>
    /// DatingSelection
    /// </summary>
    public class DatingSelection
    {
        public int SelectionID;
        public int DatingID;
        public string Text;
        public bool Answer;
        public int Jumpto;

        public DatingSelection() { }

        public override string ToString()
        {
            string DatingSelectiondata = "DatingSelection: \n";
            DatingSelectiondata += "SelectionID: " + SelectionID + "\n";
            DatingSelectiondata += "DatingID: " + DatingID + "\n";
            DatingSelectiondata += "Text: " + Text + "\n";
            // Answer is printed through bool.ToString, so the dump shows True or False.
            DatingSelectiondata += "Answer: " + Answer + "\n";
            DatingSelectiondata += "Jumpto: " + Jumpto + "\n";
            return DatingSelectiondata;
        }
    }

    public class DatingSelectionList
    {
        public List<DatingSelection> allData;
        public DatingSelectionList()
        {
            allData = new List<DatingSelection>();
        }

        public override string ToString()
        {
            // With no options the result is the header alone.
            string DatingSelectionList = "DatingSelectionList: \n";
            foreach (DatingSelection data in allData)
            {
                DatingSelectionList += data.ToString();
            }
            return DatingSelectionList;
        }
    }
}
