/*
 * Online friends strategy that stores the given list itself as FriendList, so later changes the
 * caller makes to that list show here.
 */
using System.Collections.Generic;
using PL.Network;
using UnityEngine;
namespace Assets.Script.DataAccess.DAOState{
	//連線模式下的資料存取實現
	public class FriendsDAOServerState : FriendsDAOState {

		public FriendsDAOServerState(FriendsDAO dao) : base(dao){
		}
        
        public override void SetFriendList(List<FriendsData> data)
        {
            FriendList = data;
        }
	}
}
