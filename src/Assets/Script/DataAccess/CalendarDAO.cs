/*
 * Queries the monthly event table fetched under "calendar": by month, giving events sorted by
 * date, or by mission ID, giving the first match.
 */
using System.Collections.Generic;
using System.Linq;

namespace Assets.Script.DataAccess
{
    /// <summary>
    /// 月曆活動靜態資料
    /// </summary>
    public class CalendarDAO : IDAO
    {
        private MonthlyList monthlyList;

        public CalendarDAO()
        {
            monthlyList = new MonthlyList();
        }

        public void LoadData()
        {
            monthlyList = DAOStaticService.Get<MonthlyList>("calendar");
        }

        /// <summary>
        /// 該月份的月曆資料, 依日期排序
        /// </summary>
        public List<MonthlyEventData> FindMonthEventDataByMonth(int month)
        {
            // Filters on month number alone, so events dated in January of any year match 1;
            // OrderBy is stable, so same-date events keep table order, and no match gives an empty
            // list.
            return monthlyList.allData.FindAll(e => e.date.Month.Equals(month)).OrderBy(e => e.date).ToList();
        }

        /// <summary>
        /// 任務ID的月曆資料, 沒有回傳null
        /// </summary>
        public MonthlyEventData FindEventByMission(int missionID)
        {
            // First entry whose mission_id equals the argument.
            return monthlyList.allData.Find(e => e.mission_id.Equals(missionID));
        }
    }
}
