/*
 * Loads the current player's PlayerData from "get_player_data", using only the inherited
 * RequestUser members as the request.
 */
using Assets.Script.DataAccess;
using GAF.Core;

namespace PL.Network
{
    public class GetPlayerDataAPI : BaseAPI<GetPlayerDataAPI.Send, GetPlayerDataAPI.Response>
    {
        public GetPlayerDataAPI(Send send) : base(send) { }
        
        public override string APIName
        {
            get
            {
                return "get_player_data";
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
            public PlayerData playerData;
        }
    }
}
