/*
 * Checks the DateTime extension helpers: Unix-time conversion both ways, including a
 * daylight-saving offset, and the Monday-to-Sunday week rules behind WeekOfMonth, StartOfWeek and
 * EndOfWeek. UnixTimeBothWays changes the TZ variable for the whole process, which is why the
 * class sits in a collection that runs alone.
 */
using System;
using WebApi.Helpers.CoreComponents;
using Xunit;

namespace WebApi.Tests
{
    [Collection("time zone")]
    public class DateTimeExtensionsTests
    {
        [Fact]
        public void UnixTimeBothWays()
        {
            // One day is 86400 seconds and one more second gives 86401; the 900 milliseconds are
            // dropped, not rounded up.
            Assert.Equal(86401, new DateTime(1970, 1, 2, 0, 0, 1, 900).ToUnixTime());
            // 1705276800 is 2024-01-15 00:00 UTC; the result comes back in local time, so it is
            // converted to UTC before comparing.
            var back = 1705276800.ToDateTime();
            Assert.Equal(DateTimeKind.Local, back.Kind);
            Assert.Equal(new DateTime(2024, 1, 15), back.ToUniversalTime());

            // A summer date on a server whose zone keeps daylight saving time.
            var zone = Environment.GetEnvironmentVariable("TZ");
            try
            {
                Environment.SetEnvironmentVariable("TZ", "America/New_York");
                // Clearing the cache makes TimeZoneInfo.Local reread TZ; 1719835200 is 12:00 UTC
                // on 1 July, when New York is at UTC-4, giving 08:00.
                TimeZoneInfo.ClearCachedData();
                Assert.Equal(new DateTime(2024, 7, 1, 8, 0, 0), 1719835200.ToDateTime());
            }
            finally
            {
                // Puts the original TZ back, even a null one, and clears the cache again so later
                // tests see the real zone.
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void WeekOfMonthRunsMondayToSunday()
        {
            // June 2025 starts on a Sunday, September 2025 on a Monday.
            Assert.Equal(1, new DateTime(2025, 6, 1).WeekOfMonth());
            // Weeks break on Monday: Sunday 1 June is week 1 on its own and Monday 2 June opens
            // week 2, while Sunday 7 September still closes September's first week.
            Assert.Equal(2, new DateTime(2025, 6, 2).WeekOfMonth());
            Assert.Equal(1, new DateTime(2025, 9, 7).WeekOfMonth());
            Assert.Equal(2, new DateTime(2025, 9, 8).WeekOfMonth());
        }

        [Fact]
        public void StartAndEndOfWeek()
        {
            var wednesday = new DateTime(2025, 9, 3, 14, 30, 0);
            // The start is midnight of the Monday, so the 14:30 time of day is dropped; a Sunday
            // still belongs to the week begun the Monday before.
            Assert.Equal(new DateTime(2025, 9, 1), wednesday.StartOfWeek(DayOfWeek.Monday));
            Assert.Equal(new DateTime(2025, 9, 1), new DateTime(2025, 9, 7).StartOfWeek(DayOfWeek.Monday));
            // The end is midnight of the Sunday, whether the input is a Monday morning or late on
            // that Sunday itself.
            Assert.Equal(new DateTime(2025, 9, 7), wednesday.EndOfWeek(DayOfWeek.Monday));
            Assert.Equal(new DateTime(2025, 9, 7), new DateTime(2025, 9, 1, 9, 0, 0).EndOfWeek(DayOfWeek.Monday));
            Assert.Equal(new DateTime(2025, 9, 7), new DateTime(2025, 9, 7, 23, 0, 0).EndOfWeek(DayOfWeek.Monday));
        }
    }

    /// <summary>
    /// UnixTimeBothWays switches the process's time zone, so no other test runs beside it.
    /// </summary>
    [CollectionDefinition("time zone", DisableParallelization = true)]
    public class TimeZoneCollection
    {
    }
}
