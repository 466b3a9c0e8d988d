/*
 * Decides whether a backup plan, given as a Hashtable of string values, is due at the current
 * second. isRunTime checks three gates in order: the start and end date window, a day-level rule
 * chosen by cycsort, and a time-of-day rule chosen by d_cycsort; it returns true only when all
 * pass.
 */
using System;
using System.Collections;

namespace Mirevo.RemoteManager.DataBackup
{
    class myPlan
    {
        public static void RunMyplan()
        {

        }
        /// <summary>
        /// planinfo必须有下列主要信息
        /// dateend日期止
        /// datestart日期始
        /// cycsort计划类别
        /// cycle次数
        /// listmonth
        /// detail详细
        /// d_starttime,d_endtime,d_cycsort一天类型[循环执行]
        /// d_detail详细
        /// 是否能执行此计划
        /// </summary>
        /// <param name="planinfo"></param>
        /// <returns></returns>
        public static bool isRunTime(Hashtable planinfo)
        {
            DateTime dtend, dtstart;

            // Parsed outside the try, so a missing or unparsable date throws straight to the
            // caller.
            dtend = Convert.ToDateTime(planinfo["dateend"]);
            dtstart = Convert.ToDateTime(planinfo["datestart"]);
            bool b1 = false;
            bool b2 = false;
            try
            {
                TimeSpan ts1, ts2, ts3;
                DateTime dt1, dt2, dt3;
                TimeSpan tss1, tss2, tss3;
                // Time of day is stripped from both dates, so ts3 counts whole days since the
                // start date: start on day D and today D+6 gives 6.
                dt1 = Convert.ToDateTime(dtstart.ToString("yyyy-MM-dd"));
                ts1 = new TimeSpan(dt1.Ticks);
                dt2 = DateTime.Now;
                dt2 = Convert.ToDateTime(dt2.ToString("yyyy-MM-dd"));
                ts2 = new TimeSpan(dt2.Ticks);
                ts3 = ts2.Subtract(ts1).Duration();

                string strcyc = "";
                string cyc = "";
                string detalstr = "";

                if (DateTime.Now >= dtstart && DateTime.Now <= dtend)
                {
                    strcyc = planinfo["cycsort"].ToString();
                    if (strcyc == "day")
                    {
                        cyc = planinfo["cycle"].ToString();
                        // Runs every cycle days counted from the start: cycle 3 fires at 0, 3, 6
                        // days and not at 7; a cycle of 0 throws.
                        if (((ts3.Days) % Convert.ToInt32(cyc)) == 0)
                            b1 = true;
                    }
                    else if (strcyc == "week")
                    {
                        cyc = planinfo["cycle"].ToString();
                        detalstr = planinfo["detail"].ToString();
                        // Whole weeks elapsed, truncated: cycle 2 with 15 days gives week 1, so
                        // nothing runs. detail must contain the English weekday name, such as
                        // "Monday".
                        if ((ts3.Days / 7) % Convert.ToInt32(cyc) == 0)
                        {
                            if (detalstr.IndexOf(DateTime.Now.DayOfWeek.ToString()) > -1)
                                b1 = true;
                        }

                    }
                    else if (strcyc == "month")
                    {
                        // Commas wrap both lists so month 1 matches ",1," in ",1,11," but not
                        // inside 11.
                        cyc = "," + planinfo["listmonth"].ToString().Replace(" ", "") + ",";
                        detalstr = "," + planinfo["detail"].ToString().Replace(" ", "") + ",";
                        if (cyc.IndexOf("," + DateTime.Now.Month + ",") > -1)
                        {
                            if (detalstr.IndexOf("," + DateTime.Now.Day + ",") > -1)
                                b1 = true;
                        }
                    }
                }
                if (b1)
                {
                    strcyc = planinfo["d_cycsort"].ToString();
                    if (strcyc == "one")
                    {
                        // Exact string match on the second, so this is true only when called
                        // during that second.
                        if (DateTime.Now.ToString("HH:mm:ss") == planinfo["d_detail"].ToString())
                            b2 = true;
                    }
                    else if (strcyc == "more")//循环执行
                    {

                        // Parsing a time-only string yields today's date at that time, so dt3 and
                        // d_starttime compare on the same day.
                        dt3 = Convert.ToDateTime(DateTime.Now.ToString("HH:mm:ss"));
                        if (dt3 >= Convert.ToDateTime(planinfo["d_starttime"]) && dt3 <= Convert.ToDateTime(planinfo["d_endtime"]))
                        {
                            tss1 = new TimeSpan(dt3.Ticks);
                            tss2 = new TimeSpan(Convert.ToDateTime(planinfo["d_starttime"]).Ticks);
                            tss3 = tss1.Subtract(tss2);
                            // Fires on whole-hour multiples from the start: start 08:00 with
                            // d_detail 2 fires at 10:00:00 (2 % 2 = 0) but not at 11:00:00.
                            if (tss3.Hours % Convert.ToInt32(planinfo["d_detail"]) == 0 && tss3.Minutes == 0 && tss3.Seconds == 0)
                                b2 = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Only b2 is returned, so a matching day without a matching time, or an unknown
            // cycsort, gives false.
            return b2;
        }
    }
}
