/*
 * Requests the player's dating CGs from "request_player_datingCG". The reply holds two independent
 * lists, whole CGs and CG chips, and neither list is derived from the other here.
 */
using Assets.Script.DataAccess;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetPlayerDatingCGAPI : BaseAPI<GetPlayerDatingCGAPI.Send, GetPlayerDatingCGAPI.Response>
    {
        public GetPlayerDatingCGAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "request_player_datingCG";
            }

            // Writes are ignored, keeping the endpoint fixed.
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
            public List<PlayerDatingCG> cgList;
            /// <summary>
            /// Like cgList, null until assigned.
            /// </summary>
            public List<PlayerDatingCGChip> chipList;
        }
    }
}
