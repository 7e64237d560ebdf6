/*
 * Loads another player's outfit boxes from "get_other_outfitbox". The reply shape matches
 * GetOutfitBoxAPI's, and only the endpoint name differs.
 */
using Assets.Script.DataAccess;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetCollectionAPI : BaseAPI<GetCollectionAPI.Send, GetCollectionAPI.Response>
    {
        public GetCollectionAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_other_outfitbox";
            }

            set
            {
                //do nothing.
            }
        }

        /// <summary>
        /// Adds no fields, so the request holds only the inherited RequestUser members.
        /// </summary>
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
