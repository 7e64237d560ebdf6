/*
 * Maps a date's day of week to a number, from 0 for Sunday to 6 for Saturday, and to a
 * one-character day label. Both mappings start the week at Sunday.
 */
using UnityEngine;
/// <summary>
/// 日期工具
/// </summary>
public class DateOfWeekService
{
    /// <summary>
    /// 日期數字
    /// </summary>
    public static int DateOfWeekNumber(System.DateTime date)
    {
        // Follows the order of System.DayOfWeek, so a Wednesday gives 3; the -1 default is reached
        // only by a DayOfWeek value outside the seven named days.
        switch (date.DayOfWeek)
        {
            case System.DayOfWeek.Sunday:
                return 0;
            case System.DayOfWeek.Monday:
                return 1;
            case System.DayOfWeek.Tuesday:
                return 2;
            case System.DayOfWeek.Wednesday:
                return 3;
            case System.DayOfWeek.Thursday:
                return 4;
            case System.DayOfWeek.Friday:
                return 5;
            case System.DayOfWeek.Saturday:
                return 6;
            default:
                return -1;
        }
    }
    /// <summary>
    /// 日期名稱
    /// </summary>
    public static string DateOfWeekName(System.DateTime date)
    {
        // Uses the same Sunday-first order as DateOfWeekNumber; a value outside the seven named
        // days gives an empty string.
        switch (date.DayOfWeek)
        {
            case System.DayOfWeek.Sunday:
                return "日";
            case System.DayOfWeek.Monday:
                return "一";
            case System.DayOfWeek.Tuesday:
                return "二";
            case System.DayOfWeek.Wednesday:
                return "三";
            case System.DayOfWeek.Thursday:
                return "四";
            case System.DayOfWeek.Friday:
                return "五";
            case System.DayOfWeek.Saturday:
                return "六";
            default:
                return string.Empty;
        }
    }
}
