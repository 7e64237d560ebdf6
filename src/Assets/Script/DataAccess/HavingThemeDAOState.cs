/*
 * Abstract base for the theme strategies. It stores the HavingThemes given to SetData and returns
 * that same object from GetHavingThemesData, which is null until SetData has run.
 */
using System;
namespace Assets.Script.DataAccess.DAOState{
	public abstract class HavingThemeDAOState {
		public HavingThemeDAOState(HavingThemeDAO havingThemeDAO){
			this.HavingThemeDAO=havingThemeDAO;
		}
        public abstract void LoadData(Action<ProxyDAOBase> onFinished);
        public void SetData(HavingThemes havingthemes)
        {
            HavingThemes = havingthemes;
		}
        public HavingThemes GetHavingThemesData()
        {
            return HavingThemes;
		}

        protected HavingThemes HavingThemes;
        protected HavingThemeDAO HavingThemeDAO;
    }
}
