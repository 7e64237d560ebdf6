/*
 * Abstract base for the owned-clothes strategies. It holds the purchased-clothes list that
 * subclasses fill in LoadData and edit in AddCloth and RemoveCloth, and it answers ownership
 * queries by cloth id. Every query reads havingClotheslist.clothes, so SetData must have run
 * first.
 */
using System;
using System.Collections.Generic;
namespace Assets.Script.DataAccess.DAOState
{
	public abstract class HavingClothDAOState {
		public abstract void LoadData(Action<ProxyDAOBase> onFinished);

		public abstract void AddCloth(int clothID,Action onFinished);

        public abstract void RemoveCloth(int clothID, Action onFinished);
        
		public void SetData(HavingClothes clothes){
			this.havingClotheslist = clothes;
		}
		public List<PurchasedCloth> GetAllHavingClothes(){
			return this.havingClotheslist.clothes;
		}
		public bool IsHavingCloth(int clothID){
			PurchasedCloth cloth= this.havingClotheslist.clothes.Find(e=>e.clothID==clothID);
			// Returns true when any entry has that cloth id.
			return cloth != null ? true : false;
		}

		public HavingClothDAOState(HavingClothDAO havingclothdao)
        {
            this.HavingClothDAO = havingclothdao;
		}

        protected HavingClothes havingClotheslist;
		protected HavingClothDAO HavingClothDAO;
	}
}
