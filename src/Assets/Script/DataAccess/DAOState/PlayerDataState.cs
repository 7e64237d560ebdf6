/*
 * Base class for the player data DAO's states: it holds the current PlayerData, the owning DAO and
 * the save path, and declares the load, save and theme operations each state implements, while
 * reads go through GetPlayerData and HasStoryPoint.
 */
using System;
using UnityEngine;

namespace Assets.Script.DataAccess.DAOState
{
    public abstract class PlayerDataDAOState
    {
        protected string savePath;

        protected PlayerData PlayerData;

        protected PlayerDataDAO PlayerDataDAO;

        public abstract void LoadData(Action<ProxyDAOBase> onFinished);

        public abstract void SetData(PlayerData playerData);

        public abstract void SaveData();

        public abstract void UpdatePlayerData_New(Action onFinish);

        public abstract void SaveTheme(int player_id , int themeID , Action Onfinish);

        public PlayerDataDAOState(PlayerDataDAO dao)
        {
            // Starts with an empty PlayerData so reads made before any load get an object rather
            // than null.
            this.PlayerData = new PlayerData();
            this.PlayerDataDAO = dao;
        }

        public PlayerData GetPlayerData()
        {
            return this.PlayerData;
        }

        public bool HasStoryPoint()
        {
            bool hasStoryPoint = false;

            // Example: SystemPoints 0 and SocialPoints 2 gives true; both at 0 gives false.
            if(this.PlayerData.SystemPoints > 0 || this.PlayerData.SocialPoints > 0)
            {
                hasStoryPoint = true;
            }

            return hasStoryPoint;
        }
    }
}
