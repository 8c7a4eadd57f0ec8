/*
 * Counts a site visit and returns the running total as a JavaScript document.write statement.
 * Under a static lock it reads the single WebCount row and the single Day_Count row. It restarts
 * the day count when the stored year, month and day are not today's, then adds one to both counts.
 * Both tables are written back with WhereClip.None, so every row of each table receives the new
 * values.
 */
using System;
using MySoft.Data;
using RALDENO.Common;
using GALVATRA.Model;
using GALVATRA.TemplateEngine;

namespace IXROTRO.Common
{
    public class Count : System.Web.UI.Page
    {
        /// <summary>
        /// Static, so requests in this application domain take turns through the read, increment
        /// and write below; without it, two concurrent hits could read the same total and lose one
        /// increment.
        /// </summary>
        private static readonly object countLock = new object();

        protected void Page_Load(object sender, EventArgs e)
        {
            lock (countLock)
            {
            int yAllcounts = 0;
            int yDaycounts = 0;
            int year = 0;
            int month = 0;
            int day = 0;
            DateTime DtNow = DateTime.Now;
            WebCount webCount = DbSession.Default.From<WebCount>().ToSingle();
            if (webCount != null)
            {
                yAllcounts = TypeCon.StrToInt(webCount.GALVATRACount.ToString());
            }
            Day_Count dayCount = DbSession.Default.From<Day_Count>().ToSingle();
            if (dayCount != null)
            {
                yDaycounts = TypeCon.StrToInt(dayCount.DayCount.ToString());
                year = TypeCon.StrToInt(dayCount.GALVATRAYear.ToString());
                month = TypeCon.StrToInt(dayCount.GALVATRAMonth.ToString());
                day = TypeCon.StrToInt(dayCount.GALVATRADay.ToString());
            }
            // A missing Day_Count row leaves year, month and day at 0, which never matches today,
            // so the day count starts again from 1.
            if (DtNow.Year != year || DtNow.Month != month || DtNow.Day != day)
                yDaycounts = 0;

            int newAllcounts = 0;
            int newDaycounts = 0;
            int yyear = 0;
            int ymonth = 0;
            int yday = 0;

            yyear = DtNow.Year;
            ymonth = DtNow.Month;
            yday = DtNow.Day;

            newAllcounts = yAllcounts;
            newDaycounts = yDaycounts;
            newAllcounts += 1;
            newDaycounts += 1;
            DbSession.Default.Update<WebCount>(WebCount._.GALVATRACount, newAllcounts, MySoft.Data.WhereClip.None);
            DbSession.Default.Update<Day_Count>(new Field[] { Day_Count._.DayCount, Day_Count._.GALVATRAYear, Day_Count._.GALVATRAMonth, Day_Count._.GALVATRADay }, new object[] { newDaycounts, yyear, ymonth, yday }, MySoft.Data.WhereClip.None);

            Response.Write("document.write('" + newAllcounts + "');");
            }
        }
    }
}
