/*
 * Loads the friend list from "friend_list", with no request fields of its own. The reply list uses
 * FriendsData, unlike GetPlayerRandomListAPI, whose list uses Friend.
 */
using Assets.Script.DataAccess;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetFriendListAPI : BaseAPI<GetFriendListAPI.Send, GetFriendListAPI.Response>
    {
        public GetFriendListAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "friend_list";
            }

            // Writes are discarded.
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
            public List<FriendsData> playerList;
        }
    }
}
