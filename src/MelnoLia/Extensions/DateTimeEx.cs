using System;
using System.Globalization;

namespace MelnoLia.Extensions
{
    /// <summary>
    /// Date helpers for quarters, ten-day periods and calendar weeks that start on Monday.
    /// </summary>
    public static class DateTimeEx
    {
        /// <summary>
        ///     Quartal des Jahres für das Datum
        /// </summary>
        public static int GetQuarterOfYear(this DateTime dateTime)
        {
            // Months 1 to 3 give quarter 1, 4 to 6 give 2, and so on; May gives 2.
            if (dateTime.Month <= 3)
                return 1;
            if (dateTime.Month <= 6)
                return 2;
            if (dateTime.Month <= 9)
                return 3;
            return 4;
        }

        /// <summary>
        ///     Dekade des Jahres für das Datum
        /// </summary>
        public static int GetDecadeOfYear(this DateTime dateTime)
        {
            // Three ten-day periods a month, so the result is 1 to 36.
            return (dateTime.Month - 1) * 3 + dateTime.GetDecadeOfMonth();
        }

        /// <summary>
        ///     Dekade des Monats für das Datum
        /// </summary>
        public static int GetDecadeOfMonth(this DateTime dateTime)
        {
            // Days 1 to 10 give 1, 11 to 20 give 2, and 21 to the month's end give 3, so the third
            // period has 8 to 11 days.
            if (dateTime.Day <= 10)
                return 1;
            if (dateTime.Day <= 20)
                return 2;
            return 3;
        }

        /// <summary>
        ///     Kalenderwoche für das Datum
        /// </summary>
        public static WeekOfYear GetWeekOfYear(this DateTime dateTime)
        {
            var cal = DateTimeFormatInfo.CurrentInfo.Calendar;
            var ret = new WeekOfYear();
            // First guess with week 1 holding January 1 and weeks starting Monday; the culture's
            // own rule below may replace it.
            ret.WeekNumber = cal.GetWeekOfYear(dateTime, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
            ret.Year = dateTime.Year;

            if (DateTimeFormatInfo.CurrentInfo != null)
                switch (cal.GetWeekOfYear(dateTime, DateTimeFormatInfo.CurrentInfo.CalendarWeekRule,
                    DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek))
                {
                    // Under the culture's rule an early January day may still be in week 52; it is
                    // then counted in the previous year.
                    case 52:
                        if (dateTime.Month == 1)
                        {
                            ret.WeekNumber = 52;
                            ret.Year--;
                        }

                        break;
                    // A late December day that the culture's rule puts in week 1 belongs to week 1
                    // of the next year.
                    case 1:
                        if (dateTime.Month == 12)
                        {
                            // Nächste Woche mit der 1. KW
                            ret.Year++;
                            ret.WeekNumber = 1;
                        }

                        break;
                }

            return ret;
        }

        /// <summary>
        ///     Diese Methode ergänzt das Datum um 23 Stunden, 59 Minuten und 59 Sekunden
        ///     Verwenden Sie diese Methode, um das Ende eines Tages zu erhalten
        ///     zBsp. Tagesabschluss
        /// </summary>
        public static DateTime? SetEndOfDay(this DateTime? dateTime)
        {
            // A null date stays null.
            if (!dateTime.HasValue)
                return null;
            // The span is added to the existing time, so the input should be at midnight; 10:00
            // would become 09:59:59 on the next day.
            return dateTime.Value.Add(new TimeSpan(23, 59, 59));
        }

        /// <summary>
        ///     Liefert das Wochentag-Index bzgl. Europäische Weiten
        /// </summary>
        /// <param name="dateTime">Datum</param>
        public static int GetEuropeanDayOfWeek(this DateTime dateTime)
        {
            // DayOfWeek counts Sunday as 0; mapping it to 7 gives Monday 1 through Sunday 7.
            var day = (int) dateTime.DayOfWeek;
            return day == 0 ? 7 : day;
        }

        /// <summary>
        ///     Liefert die anfangs und ende Datum vom Woche, welches zum dateTime zugehört
        ///     Kalenderwoche ist immer ab Montag gedacht
        /// </summary>
        /// <param name="dateTime">Datum</param>
        /// <param name="weekStartDate">Der Montag Datum vom Woche</param>
        /// <param name="weekEndDate">Der Sonntag Datum vom Woche</param>
        public static void CalcWeekRange(
            this DateTime dateTime,
            out DateTime weekStartDate,
            out DateTime weekEndDate)
        {
            var dayOfWeek = dateTime.GetEuropeanDayOfWeek();
            // For a Wednesday (3) the start moves 2 days back to Monday and the end 4 days forward
            // to Sunday; the time of day is kept.
            weekStartDate = dateTime.AddDays(-1 * dayOfWeek + 1);
            weekEndDate = dateTime.AddDays(7 - dayOfWeek);
        }

        /// <summary>
        ///     Liefert die anfangs und ende Datum von der Dekade, welches zum dateTime zugehört
        /// </summary>
        /// <param name="dateTime">Datum</param>
        /// <param name="decadeStartDate">Anfang der aktuelle Dekade</param>
        /// <param name="decadeEndDate">Ende der Dekade</param>
        public static void CalcDecadeRange(
            this DateTime dateTime,
            out DateTime decadeStartDate,
            out DateTime decadeEndDate)
        {
            // Unlike the week range, these bounds are plain dates with the time of day set to
            // midnight.
            if (dateTime.Day <= 10)
            {
                decadeStartDate = new DateTime(dateTime.Year, dateTime.Month, 1);
                decadeEndDate = new DateTime(dateTime.Year, dateTime.Month, 10);
            }
            else
            {
                if (dateTime.Day <= 20)
                {
                    decadeStartDate = new DateTime(dateTime.Year, dateTime.Month, 11);
                    decadeEndDate = new DateTime(dateTime.Year, dateTime.Month, 20);
                }
                else
                {
                    decadeStartDate = new DateTime(dateTime.Year, dateTime.Month, 21);
                    // The last period always ends on the month's last day, such as the 28th or
                    // 29th in February.
                    decadeEndDate = new DateTime(dateTime.Year, dateTime.Month,
                        DateTime.DaysInMonth(dateTime.Year, dateTime.Month));
                }
            }
        }

        #region Nested type: WeekOfYear

        /// <summary>
        /// The year is the one the week is counted in, which can differ from the date's own
        /// calendar year.
        /// </summary>
        public struct WeekOfYear
        {
            public int WeekNumber;
            public int Year;

            public override string ToString()
            {
                return null;
            }
        }

        #endregion
    }
}
