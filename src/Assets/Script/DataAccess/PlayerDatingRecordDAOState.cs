/*
 * Base for the dating record DAO's states: holds the owning DAO and the record list and answers
 * lookups by character.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Script.DataAccess.DAOState
{
    public abstract class PlayerDatingRecordDAOState
    {
        protected DatingDataList datingRecordList;

        protected PlayerDatingRecordDAO PlayerDatingRecordDAO;

        public abstract void LoadData(Action<ProxyDAOBase> onFinished);

        public PlayerDatingRecordDAOState(PlayerDatingRecordDAO playerdatingrecorddao)
        {
            this.PlayerDatingRecordDAO = playerdatingrecorddao;
        }

        public void SetData(DatingDataList dataList)
        {
            this.datingRecordList = dataList;
        }

        /// <summary>
        /// Returns the stored list itself, so it reflects only the list that was current at the
        /// time of the call.
        /// </summary>
        public List<DatingData> GetAllDatingRecord()
        {
            return this.datingRecordList.allData;
        }

        public DatingData FindDatingRecord(int characterid)
        {
            var result = this.datingRecordList.allData.Find(e => e.character_id == characterid);

            // Takes the first record with the given character_id; when there is none, a new
            // DatingData is returned instead of null.
            return result ?? new DatingData();
        }
    }
}
