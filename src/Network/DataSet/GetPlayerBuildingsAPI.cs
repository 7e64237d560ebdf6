/*
 * Loads the player's buildings from "get_player_building_data", sending no fields of its own and
 * receiving a list of PlayerTown entries.
 */
using Assets.Script.DataAccess;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetPlayerBuildingsAPI : BaseAPI<GetPlayerBuildingsAPI.Send, GetPlayerBuildingsAPI.Response>
    {
        public GetPlayerBuildingsAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_player_building_data";
            }

            // Any assigned value is ignored.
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
            public List<PlayerTown> allData;

        }
    }
}
