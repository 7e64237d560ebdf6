/*
 * Base for the town DAO's states: holds the owning DAO and the current PlayerTownList and answers
 * reads from it, leaving subclasses to decide how LoadData fills it.
 */
using System;
using System.Collections.Generic; 
using UnityEngine;

namespace Assets.Script.DataAccess.DAOState
{
    public abstract class PlayerTownDAOState
    {
        protected PlayerTownList PlayerTownList;

        protected PlayerTownDAO PlayerTownDAO;

        public abstract void LoadData(Action<ProxyDAOBase> onFinished);

        public PlayerTownDAOState(PlayerTownDAO towndao)
        {
            this.PlayerTownDAO = towndao;
        }

        ~PlayerTownDAOState()
        {
            this.PlayerTownDAO = null;
        }

        public void SetPlayerTownList(PlayerTownList list)
        {
            this.PlayerTownList = list;
        }

        public List<PlayerTown> GetPlayerTownList()
        {
            // Returns the stored list itself, so changes made by the caller change this state's
            // data.
            return this.PlayerTownList.allData;
        }

        public PlayerTown SearchPlayerTownByBuildingID(int id)
        {
            // Takes the first entry whose BuildingID equals id; when none matches, a new
            // PlayerTown is returned rather than null, so a missing building can't be told apart
            // by a null check.
            var result = this.PlayerTownList.allData.Find(e => e.BuildingID.Equals(id));

            return result ?? new PlayerTown();
        }
    }
}
