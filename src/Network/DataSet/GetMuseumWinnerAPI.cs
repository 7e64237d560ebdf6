/*
 * Fetches museum winners from "get_museum_winner". The request implements ISendAPI directly and
 * carries only version numbers, so it has no RequestUser members. The reply shape matches
 * GetVogueWinnerAPI's.
 */
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetMuseumWinnerAPI : BaseAPI<GetMuseumWinnerAPI.Send, GetMuseumWinnerAPI.Response>
    {
        public GetMuseumWinnerAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_museum_winner";
            }

            // Writes are dropped, keeping the name fixed.
            set
            {
                //do nothing.
            }
        }

        public class Send : ISendAPI
        {
            /// <summary>
            /// Read from UserRecordInfo.serverData at construction time, so a later change to
            /// serverData is not seen by an existing instance.
            /// </summary>
            public int app_version = UserRecordInfo.serverData.appVersion;
            public int static_version = UserRecordInfo.serverData.staticVersion;
        }

        public class Response : IResponseAPI
        {
            public List<VoguePlayerData> allData;
        }
    }
}
