/*
 * Asks "random_search_player" for a random set of players. The reply list uses Friend, a different
 * type from the FriendsData list that GetFriendListAPI returns.
 */
using Assets.Script.DataAccess;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetPlayerRandomListAPI : BaseAPI<GetPlayerRandomListAPI.Send, GetPlayerRandomListAPI.Response>
    {
        public GetPlayerRandomListAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "random_search_player";
            }

            // The setter discards its argument.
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
            public List<Friend> playerList;
        }
    }
}
