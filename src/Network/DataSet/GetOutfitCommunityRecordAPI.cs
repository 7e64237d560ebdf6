/*
 * Pages through community outfit records for a mission via "get_outfitcommunity_record". The
 * request sends a mission id and a startat value, and the reply is a list of OutfitMissionRecord.
 */
using Assets.Script.DataAccess;
using GAF.Core;
using System.Collections.Generic;


namespace PL.Network
{
    public class GetOutfitCommunityRecordAPI : BaseAPI<GetOutfitCommunityRecordAPI.Send, GetOutfitCommunityRecordAPI.Response>
    {
        public GetOutfitCommunityRecordAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_outfitcommunity_record";
            }

            // Writes are discarded, so the endpoint stays fixed.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            public int mission_id;
            /// <summary>
            /// Defaults to 0 when not set by the caller.
            /// </summary>
            public int startat;
        }

        public class Response : IResponseAPI
        {
            public List<OutfitMissionRecord> allData;
        }
    }
}
