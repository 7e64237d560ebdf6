/*
 * Loads another player's data from "get_target_player_data" by player id. Along with that
 * PlayerData, the reply carries two flags about the relationship.
 */
using Assets.Script.DataAccess;
using GAF.Core;

namespace PL.Network
{
    public class GetTargetPlayerDataAPI : BaseAPI<GetTargetPlayerDataAPI.Send, GetTargetPlayerDataAPI.Response>
    {
        public GetTargetPlayerDataAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_target_player_data";
            }

            // Writes are dropped, so the endpoint is fixed.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            /// <summary>
            /// Defaults to 0 when the caller does not set it.
            /// </summary>
            public int target_player_id;
        }

        public class Response : IResponseAPI
        {
            public PlayerData VisitPlayerData;
            /// <summary>
            /// Both bool fields default to false until assigned, as does IsFriend below.
            /// </summary>
            public bool GiftFriendStory;
            public bool IsFriend;
        }
    }
}
