/*
 * Offline chapter record strategy that reads the local JSON save and also asks the server for the
 * diary record. LoadData queues the request, then fills the list from the local file. When the
 * server answers successfully, the owning DAO switches to the server state with the fetched list,
 * and only then does onFinished run. The callback given to the JSON loader adds a chapter 1 record
 * to saveList and writes it to savePath with SaveData.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;
using PL.Network;

namespace Assets.Script.DataAccess.DAOState{
	//單機模式下的資料存取實現
	public class ChapterRecordDAOLocalState : ChapterRecordDAOState {
		public ChapterRecordDAOLocalState(ChapterRecordDAO dao) : base (dao){
            // saveList is the object that SaveData writes, and the loader callback in
            // LoadLocalData adds records to it.
            saveList = new ChapterRecordList();
		}
        public override void LoadData(Action<ProxyDAOBase> onFinished)
        {
            var api = new GetDiaryRecordAPI(new GetDiaryRecordAPI.Send { player_id = UserRecordInfo.player.Playerid, deviceUID = UserRecordInfo.DeviceUID });
            api.onSuccess = (GetDiaryRecordAPI.Response data) =>
            {
                var tempList = new ChapterRecordList { allData = data.allData };

                ChapterRecordDAO.SetState(new ChapterRecordDAOServerState(ChapterRecordDAO), tempList);
                
                if (onFinished != null)
                {
                    onFinished(ChapterRecordDAO);
                }

            };

            // The local list is set after the request regardless of how the request turns out. A
            // successful reply later replaces this whole state with a server state.
            APINetworkService.RequestProcedual(api, true, RetryType.Add);

            this.SetData(this.LoadLocalData());
        }
        public override void SaveData()
		{
			try
			{
				// Both catch blocks only log a warning, so a failed write does not reach the
				// caller.
				JsonSave.SaveSerialize( this.saveList, savePath);
			}
			catch(System.InvalidOperationException e)
			{
				Debug.LogWarning(e);
			}
			catch(Exception e)
			{
				Debug.LogWarning(e);
			}
        }

		private ChapterRecordList LoadLocalData()
        {
            // The callback sets chapter 1 with playNumber 1 and score 0, adds it to saveList, and
            // saves it.
            var recordListData = new JsonLoad<ChapterRecordList>().LoadData(savePath, () =>
            {
                var data = new ChapterRecordData();
                data.chapterID = 1;
                data.playNumber = 1;
                data.score = 0;
                saveList.allData.Add(data);
                SaveData();
            });
            return recordListData;
        }

		private ChapterRecordList saveList;
    }
}
