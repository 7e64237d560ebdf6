/*
 * Loads the current player's outfit boxes from "get_myself_outfitbox". The reply type matches
 * GetCollectionAPI's; only the endpoint name differs.
 */
using Assets.Script.DataAccess;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetOutfitBoxAPI : BaseAPI<GetOutfitBoxAPI.Send, GetOutfitBoxAPI.Response>
    {
        public GetOutfitBoxAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_myself_outfitbox";
            }

            // Ignores assignments.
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
            public List<OutfitBox> allData;
        }
    }
}
