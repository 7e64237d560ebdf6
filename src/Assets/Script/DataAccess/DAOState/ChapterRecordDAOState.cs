/*
 * Abstract base for the chapter record strategies. It holds the record list and a per-player save
 * path, and it answers lookups by chapter id. Lookups read recordList.allData, so SetData must
 * have run first.
 */
using System;
using System.Collections.Generic;

namespace Assets.Script.DataAccess.DAOState{
	public abstract class ChapterRecordDAOState {
		public ChapterRecordDAOState(ChapterRecordDAO chapterrecordDAO){
            this.ChapterRecordDAO = chapterrecordDAO;
            // The path is formatted once, here, with the player id current at construction, so a
            // different player needs a new state.
            savePath = string.Format( GlobalFilePath.ChapterRecordPath,UserRecordInfo.player.Playerid);
        }
		~ChapterRecordDAOState(){
			this.ChapterRecordDAO = null;
		}
		public abstract void LoadData(Action<ProxyDAOBase> onFinished);
	
		public abstract void SaveData();
		public void SetData(ChapterRecordList list){
			recordList=list;
		}
        //取得所有紀錄
        public List<ChapterRecordData> GetAllChapterRecord(){
            // An empty list gets a chapter 1 record with playNumber 1, so callers always receive
            // at least one entry. This adds to the stored list itself.
            if(recordList.allData.Count == 0)
            {
                recordList.allData.Add(new ChapterRecordData { chapterID = 1, playNumber = 1 });
            }
			return recordList.allData;
		}
        //取得所有有玩過的紀錄
		public List<ChapterRecordData> GetAllScoreRecord(){
			// A record counts as played only when its score is above 0.
			return recordList.allData.FindAll(e=>{return e.score > 0;});
		}
        //以章節ID找該章節資料
		public ChapterRecordData FindChapterRecord(int chapterID){
			ChapterRecordData crData=this.recordList.allData.Find(e=>e.chapterID==chapterID);
			// A missing chapter returns a new ChapterRecordData instead of null, so use
			// IsHasChapterRecord to tell absence apart from an empty record.
			return crData != null ? crData : new ChapterRecordData();
		}
		// 以章節ID判斷是否有該紀錄
		public bool IsHasChapterRecord(int chapterID){
			return this.recordList.allData.Find(e=>e.chapterID==chapterID)!=null;//如果不是空...就是有找到了
		}
		protected string savePath;
		protected ChapterRecordList recordList;
		protected ChapterRecordDAO ChapterRecordDAO;
	}
}
