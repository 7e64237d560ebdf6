/*
 * Fetches a mission's ranking from "get_mission_ranklist" by mission id. The reply is a
 * List<RankPlayerData>, the same element type used by GetVogueTop10ListAPI.
 */
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetOutfitMissionRankListAPI : BaseAPI<GetOutfitMissionRankListAPI.Send, GetOutfitMissionRankListAPI.Response>
    {
        public GetOutfitMissionRankListAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_mission_ranklist";
            }

            // Writes are dropped, so the endpoint cannot be overridden.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            /// <summary>
            /// Defaults to 0 when not assigned.
            /// </summary>
            public int mission_id;

        }

        public class Response : IResponseAPI
        {
            public List<RankPlayerData> allData;
        }
    }
}
