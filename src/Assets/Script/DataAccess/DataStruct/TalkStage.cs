/*
 * Holds talk entries, each with an ID, title, content text and a content path, plus a list holder
 * that starts empty. The list's ToString joins each entry's multi-line dump under one TalkList
 * header, so an empty list prints only the header.
 */
using System.Collections.Generic;

namespace Assets.Script.DataAccess.DataStruct
{
    public class TalkStage
    {
        public int TalkID;

        public string Title;

        public string Content;

        public string ContentPath;

        public TalkStage()
        {
        }

        public override string ToString()
        {
            string result = "Talk: \n";
            result += "TalkID: " + TalkID + "\n";
            result += "Title: " + Title + "\n";
            result += "Content: " + Content + "\n";
            result += "ContentPath: " + ContentPath + "\n";
            return result;
        }

    }

    public class TalkStageList
    {
        public List<TalkStage> allData;

        public TalkStageList()
        {
            allData = new List<TalkStage>();
        }

        public override string ToString()
        {
            string result = "TalkList: \n";
            foreach (TalkStage data in allData)
            {
                result += data.ToString();
            }
            return result;
        }

    }
}
