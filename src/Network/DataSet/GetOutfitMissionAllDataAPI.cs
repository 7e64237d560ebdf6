/*
 * Fetches every outfit mission record through "getall_outfitmission_record", sending nothing
 * beyond RequestUser. The reply list has the same element type as the single-record and community
 * calls.
 */
using Assets.Script.DataAccess;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetOutfitMissionAllDataAPI : BaseAPI<GetOutfitMissionAllDataAPI.Send, GetOutfitMissionAllDataAPI.Response>
    {
        public GetOutfitMissionAllDataAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "getall_outfitmission_record";
            }

            // The setter discards its value.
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
            public List<OutfitMissionRecord> allData;
        }
    }
}
