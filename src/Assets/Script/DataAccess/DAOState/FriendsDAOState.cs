/*
 * Abstract base for the friends strategies. Each subclass decides through SetFriendList what
 * FriendList holds.
 */
using System.Collections.Generic;

namespace Assets.Script.DataAccess.DAOState
{
    public abstract class FriendsDAOState
    {
        public FriendsDAOState(FriendsDAO friendsdao)
        {
            this.FriendsDAO = friendsdao;
        }
        public abstract void SetFriendList(List<FriendsData> data);

        /// <summary>
        /// FriendList is a public field that callers read directly, and it is null until
        /// SetFriendList runs.
        /// </summary>
        public List<FriendsData> FriendList;
        protected FriendsDAO FriendsDAO;
    }
}
