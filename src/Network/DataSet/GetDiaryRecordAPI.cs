/*
 * Retrieves the diary chapter records from "get_diary_record"; the request has no fields of its
 * own, and the reply is a list of ChapterRecordData.
 */
using Assets.Script.DataAccess;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetDiaryRecordAPI : BaseAPI<GetDiaryRecordAPI.Send, GetDiaryRecordAPI.Response>
    {
        public GetDiaryRecordAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_diary_record";
            }

            // Setting APIName has no effect on what the getter returns.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
        }

        public class Response : IResponseAPI
        {
            /// <summary>
            /// Null until assigned.
            /// </summary>
            public List<ChapterRecordData> allData;
        }
    }
}
