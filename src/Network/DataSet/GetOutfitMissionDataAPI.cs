/*
 * Looks up outfit mission data for one record id via "get_ourfitmission_record". Although a single
 * id goes out, the reply is still declared as a List<OutfitMissionRecord>.
 */
using Assets.Script.DataAccess;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetOutfitMissionDataAPI : BaseAPI<GetOutfitMissionDataAPI.Send, GetOutfitMissionDataAPI.Response>
    {
        public GetOutfitMissionDataAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_ourfitmission_record";
            }

            // Assignments have no effect; the getter returns the literal.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            /// <summary>
            /// Defaults to 0 if the caller leaves it unset.
            /// </summary>
            public int outfitmission_record_id;
        }

        public class Response : IResponseAPI
        {
            public List<OutfitMissionRecord> allData;
        }
    }
}
