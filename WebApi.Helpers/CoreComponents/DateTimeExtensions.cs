using System;

namespace WebApi.Helpers.CoreComponents
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Subtract ignores the kinds, so no time zone conversion happens, and the int cast drops
        /// fractional seconds.
        /// </summary>
        public static int ToUnixTime(this DateTime dateTime)
        {
            return (int)(dateTime.Subtract(DateTime.UnixEpoch)).TotalSeconds;
        }

        public static DateTime ToDateTime(this int unixTime)
        {
            // The seconds are added to the UTC epoch before the conversion, so the result is local
            // time with the offset of that date.
            return DateTime.UnixEpoch.AddSeconds(unixTime).ToLocalTime();
        }
        public static int WeekOfMonth(this DateTime date)
        {
            DateTime beginningOfMonth = new DateTime(date.Year, date.Month, 1);

            Int32 dayOfWeek = (int)beginningOfMonth.DayOfWeek;

            // Sunday is mapped to 7 so weeks run Monday to Sunday; a month starting on Sunday
            // gives day 1 week 1 and day 2 week 2.
            if (dayOfWeek == 0)
                dayOfWeek = 7;

            return (int)Math.Ceiling((date.Day + dayOfWeek - 1) / 7.0);
        }

        public static DateTime StartOfWeek(this DateTime dt, DayOfWeek startOfWeek)
        {
            // Wednesday with a Monday start gives (7 + 2) % 7 = 2 days back.
            int diff = (7 + (dt.DayOfWeek - startOfWeek)) % 7;
            return dt.AddDays(-1 * diff).Date;
        }

        public static DateTime EndOfWeek(this DateTime dt, DayOfWeek startOfWeek)
        {
            // The last day of the week: Wednesday with a Monday start gives 6 - 2 = 4 days ahead,
            // the Sunday; a date on startOfWeek gives 6 days ahead.
            int diff = 6 - (7 + (dt.DayOfWeek - startOfWeek)) % 7;
            return dt.AddDays(diff).Date;
        }
    }
}
