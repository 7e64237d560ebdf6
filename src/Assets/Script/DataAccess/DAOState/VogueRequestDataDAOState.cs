/*
 * Base for the vogue DAO's states: it holds the owning DAO and the last VogueRequestData, and
 * declares the load and request operations that the local and server states implement. Only
 * SetData writes the stored data.
 */
using Assets.Script.DataAccess.DataStruct;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Script.DataAccess.DAOState
{
    public abstract class VogueRequestDataDAOState
    {
        protected VogueRequestData VogueRequestData;

        protected VogueRequestDataDAO VogueRequestDataDAO;

        public abstract void LoadData(Action<ProxyDAOBase> onfinish);

        public abstract void RequestContestantsList(Action<ContestantsList> onfinish);

        public abstract void RequestSaveVogueClothID(List<int> clothID, Action<bool> onfinish);

        public abstract void RequestBuyVogueCount(Action<bool> onfinish);
        
        public abstract void RequestContestantsResult(int champion, 
            int second, 
            int contestant01, 
            int contestant02, 
            Action<DateTime> onfinish); 

        public VogueRequestDataDAOState (VogueRequestDataDAO dao)
        {
            this.VogueRequestDataDAO = dao; 
        }

        ~VogueRequestDataDAOState()
        {
            this.VogueRequestDataDAO = null;
        }

        public void SetData (VogueRequestData data)
        {
            this.VogueRequestData = data; 
        }

        public VogueRequestData FindVogueReqesutData ()
        {
            // When nothing is stored yet, each call returns a fresh empty VogueRequestData that is
            // not kept, so edits to it are lost.
            return this.VogueRequestData == null ? new VogueRequestData() : this.VogueRequestData; 
        }
    }
}
