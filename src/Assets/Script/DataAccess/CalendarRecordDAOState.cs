/*
 * Abstract base for the calendar record strategies: subclasses load data and add records, while
 * this base holds the shared record list and answers lookups by mission id. SetData replaces the
 * list and then tells the owning DAO to notify its observers. Every lookup reads
 * recordList.allData, so SetData or a subclass must set the list before any lookup is made.
 */
using System;
using System.Collections.Generic;
using Assets.Script.DataAccess;
using UnityEngine;

namespace Assets.Script.DataAccess.DAOState{
	public abstract class CalendarRecordDAOState {
		public CalendarRecordDAOState(CalendarRecordDAO calendarRecordDAO){
			this.CalendarRecordDAO=calendarRecordDAO;
		}
		// 讀取資料
		public abstract void LoadData(Action<ProxyDAOBase> onFinished);
		// 新增行事曆紀錄
		public abstract void AddCalendarRecord(int mission, Action onFinish=null);
		// 設置資料
		public void SetData(CalendarRecordList recordList){
			// The list is assigned before the notification so that observers read the new records.
			this.recordList=recordList;
			this.CalendarRecordDAO.NotifyObservers();
		}
		// 取得所有行事曆紀錄
		public List<CalendarRecordData> FindAllCalendarRecordList(){
			return this.recordList.allData;
		}
		// 取得已經遊玩的紀錄表
		public List<CalendarRecordData> FindPlayedRecordList(){
			// A PlayCount of 1 or more counts as played, so a record with PlayCount 0 is returned
			// by FindAllCalendarRecordList but not here.
			List<CalendarRecordData> playedList=this.recordList.allData.FindAll(e=>{return e.PlayCount >= 1;});
			return playedList;
		}
		// 以任務Id取得紀錄(決定紀錄由任務Id決定)
		public CalendarRecordData FindCalendarRecordData(int missionid){
			CalendarRecordData data=this.recordList.allData.Find(e=>e.MissionID==missionid);
			// Returns null when no record has that mission id.
			return data !=null ? data : null;
		}
		// 以任務Id判斷是否有該紀錄
		public bool IsHasMissionRecord(int missionid){
			return this.recordList.allData.Find(e=>e.MissionID==missionid)!=null;//如果不是空...就是有找到了
		}
		// 以任務Id判斷是否有過遊玩紀錄
		public bool IsHasPlayedRecord(int missionid){
			// A missing record and a record with PlayCount 0 both give false.
			CalendarRecordData data=this.recordList.allData.Find(e=>e.MissionID==missionid);
			if(data!=null){
				return data.PlayCount>=1;
			}
			return false;
		}

        protected CalendarRecordList recordList;
        protected CalendarRecordDAO CalendarRecordDAO;
	}
}
