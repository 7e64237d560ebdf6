/*
 * Base for the achievement record states. It keeps the owning DAO and the current record list, and
 * answers queries against that list; subclasses decide when LoadData fills it through SetData.
 */
using System;
using System.Collections.Generic;
using PL.Network;

namespace Assets.Script.DataAccess.DAOState
{
	public abstract class AchievementRecordDAOState
	{
		/// <summary>
		/// Null until SetData runs, and every query method below dereferences it, so SetData must
		/// come first.
		/// </summary>
		protected ToDoListRecordDataList recordList;
		protected AchievementRecordDAO AchievementRecordDAO;

		/// <summary>
		/// Loads the data.
		/// </summary>
		/// <param name="onFinished">On finished.</param>
		public abstract void LoadData(Action<ProxyDAOBase> onFinished);

		public AchievementRecordDAOState (AchievementRecordDAO toDoListRecordDAO)
		{
			this.AchievementRecordDAO = toDoListRecordDAO;
		}

		public void SetData(ToDoListRecordDataList recordList)
        {
			this.recordList = recordList;
		}

		public List<AchievementRecordData> GetAllAchievementRecord()
        {
			// Returns the live list, not a copy, so changes made by callers show up in later
			// lookups.
			return this.recordList.allData;
		}

		public AchievementRecordData FindAchievementRecord(int achievementID)
        {
			return this.recordList.allData.Find (e => e.achievementID == achievementID);
		}
		
		public bool IsHasRecord(int achievementID)
        {
			AchievementRecordData ToDoListRecordData = this.recordList.allData.Find (e => e.achievementID == achievementID);
			return ToDoListRecordData != null ? true : false;
		}
	}
}
