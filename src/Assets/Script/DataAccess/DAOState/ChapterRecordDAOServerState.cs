/*
 * Online chapter record strategy. LoadData requests the diary record from the server and replaces
 * the list only when the reply holds at least one record, so an empty reply keeps the earlier
 * list. onFinished runs after every successful reply, whether it is empty or not. SaveData writes
 * the DAO's current chapter records to savePath as JSON and logs a warning on failure instead of
 * throwing.
 */
using System;
using PL.Network;
namespace Assets.Script.DataAccess.DAOState{
	//連線模式下的資料存取實現
	public class ChapterRecordDAOServerState : ChapterRecordDAOState {

		public ChapterRecordDAOServerState(ChapterRecordDAO dao) : base(dao){

		}
        public override void LoadData(Action<ProxyDAOBase> onFinished)
        {
            var api = new GetDiaryRecordAPI(new GetDiaryRecordAPI.Send { player_id = UserRecordInfo.player.Playerid, deviceUID = UserRecordInfo.DeviceUID });
            api.onSuccess = (GetDiaryRecordAPI.Response data) =>
            {
                
                var tempList = new ChapterRecordList { allData = data.allData };
                // With 0 records the previous list stays in place. Example: a reply with an empty
                // allData still calls onFinished but leaves the records loaded earlier.
                if(data.allData.Count > 0)
                {
                    SetData(tempList);
                }
                
                if (onFinished != null)
                {
                    onFinished(ChapterRecordDAO);
                }
                
            };

            APINetworkService.RequestProcedual(api, true, RetryType.Add);
        }
        public override void SaveData()
        {
            try
            {
                // The records are wrapped in a new ChapterRecordList, which is the same type the
                // local state reads back through JsonLoad.
                var saveList = new ChapterRecordList { allData = this.ChapterRecordDAO.GetAllChapterRecord() };
                JsonSave.SaveSerialize(saveList, savePath);
            }
            catch(System.InvalidOperationException ioe)
            {
                UnityEngine.Debug.LogWarning("寫入章節紀錄失敗\n"+ ioe);
            }
            catch(Exception e)
            {
                UnityEngine.Debug.LogWarning("寫入章節紀錄失敗\n" + e);
            }
        }
	}
}
