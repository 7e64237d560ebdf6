/*
 * Loads the player's intimacy data from "get_player_intimacy", sending nothing extra and receiving
 * a list of DatingData entries.
 */
using Assets.Script.DataAccess;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetPlayerIntimacyAPI : BaseAPI<GetPlayerIntimacyAPI.Send, GetPlayerIntimacyAPI.Response>
    {
        public GetPlayerIntimacyAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_player_intimacy";
            }

            // Ignores any assigned value.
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
            public List<DatingData> allData;
        }
    }
}
