/*
 * Offline friends strategy that ignores the data passed in and sets FriendList to a new, empty
 * list.
 */
using System.Collections.Generic;
using UnityEngine;
using PL.Network;

namespace Assets.Script.DataAccess.DAOState{
	//單機模式下的資料存取實現
	public class FriendsDAOLocalState : FriendsDAOState {
		public FriendsDAOLocalState(FriendsDAO dao) : base (dao){}
        
        public override void SetFriendList(List<FriendsData> data)
        {
            FriendList = new List<FriendsData>();
        }
	}
}
