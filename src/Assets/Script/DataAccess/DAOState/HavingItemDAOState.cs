/*
 * Abstract base for the owned-item strategies that stores the list given to SetData and filters it
 * by item type.
 */
using System;
using System.Collections.Generic;

namespace Assets.Script.DataAccess.DAOState
{
	public abstract class HavingItemDAOState 
    {
        public HavingItemDAOState(HavingItemDAO havingItemDAO)
        {
            this.HavingItemDAO = havingItemDAO;
        }

        public abstract void LoadData(Action<ProxyDAOBase> onFinished);

		public void SetData(HavingItemList list){
			this.HavingItemList=list;
        }

        public List<HavingItemData> FindItemsByType(ItemType type)
        {
            var all = HavingItemList.allData.FindAll(e => e.itemType.Equals(type));
            // FindAll already returns a new list, so callers always get a non-null list they can
            // change without touching the stored one, including when nothing matches.
            return all.Count > 0 ? all : new List<HavingItemData>();
        }

        protected HavingItemList HavingItemList;
		protected HavingItemDAO HavingItemDAO;
	}
}
