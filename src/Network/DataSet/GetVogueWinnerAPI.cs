/*
 * Loads the vogue winners from "get_vogue_winners". The request holds only version numbers through
 * ISendAPI, and the reply has the same shape as GetMuseumWinnerAPI's.
 */
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetVogueWinnerAPI : BaseAPI<GetVogueWinnerAPI.Send, GetVogueWinnerAPI.Response>
    {
        public GetVogueWinnerAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_vogue_winners";
            }

            // The assigned value is discarded.
            set
            {
                //do nothing.
            }
        }

        public class Send : ISendAPI
        {
            /// <summary>
            /// Taken from UserRecordInfo.serverData at construction time, like static_version.
            /// </summary>
            public int app_version = UserRecordInfo.serverData.appVersion;
            public int static_version = UserRecordInfo.serverData.staticVersion;
        }

        public class Response : IResponseAPI
        {
            /// <summary>
            /// Null until assigned.
            /// </summary>
            public List<VoguePlayerData> allData;
        }
    }
}
