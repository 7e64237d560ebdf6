/*
 * Fetches a vogue ranking from "get_vogue_ranklist" for one vogue id. The request implements
 * ISendAPI directly rather than RequestUser, and the reply uses the same RankPlayerData list as
 * the mission ranking call.
 */
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetVogueTop10ListAPI : BaseAPI<GetVogueTop10ListAPI.Send, GetVogueTop10ListAPI.Response>
    {
        public GetVogueTop10ListAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_vogue_ranklist";
            }

            // Writes are ignored.
            set
            {
                //do nothing.
            }
        }

        

        public class Send : ISendAPI
        {
            /// <summary>
            /// Defaults to 0 if not set; only the two version fields below have initializers.
            /// </summary>
            public int vogue_id;
            /// <summary>
            /// Read from UserRecordInfo.serverData when Send is constructed, so later changes do
            /// not reach an instance already built.
            /// </summary>
            public int app_version = UserRecordInfo.serverData.appVersion;
            public int static_version = UserRecordInfo.serverData.staticVersion;
        }

        public class Response : IResponseAPI
        {
            public List<RankPlayerData> allData;
        }
    }
}
