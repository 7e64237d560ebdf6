/*
 * Gathers loading-screen stats in static state. Begin stores a role ID, zeroes the click count and
 * stamps the start time.
 */
using System;

public class LoadingLogController
{
    private static int RoleID { get; set; }

    private static int ClickTotal { get; set; }
    private static double TimeTotal { get; set; }
    private static long BeginTicks { get; set; }

    public static void Begin(int roleID)
    {
        RoleID = roleID;
        ClickTotal = 0;
        BeginTicks = DateTime.Now.Ticks;
    }

    public static void Click()
    {
        ClickTotal++;
    }

    public static void End(Action callback = null)
    {
        // The elapsed time is sent in DateTime ticks of 100 ns each, so two seconds is 20,000,000.
        LogAPIService.ClickLoading(RoleID, ClickTotal, DateTime.Now.Ticks - BeginTicks, callback);
    }
}
