using System;
using WebApi.Helpers.CoreComponents;
using Xunit;

namespace WebApi.Tests
{
    public class DateTimeExtensionsTests
    {
        [Fact]
        public void UnixTimeBothWays()
        {
            Assert.Equal(86401, new DateTime(1970, 1, 2, 0, 0, 1, 900).ToUnixTime());
            var back = 1705276800.ToDateTime();
            Assert.Equal(DateTimeKind.Local, back.Kind);
            Assert.Equal(new DateTime(2024, 1, 15), back.ToUniversalTime());
        }

        [Fact]
        public void WeekOfMonthRunsMondayToSunday()
        {
            // June 2025 starts on a Sunday, September 2025 on a Monday.
            Assert.Equal(1, new DateTime(2025, 6, 1).WeekOfMonth());
            Assert.Equal(2, new DateTime(2025, 6, 2).WeekOfMonth());
            Assert.Equal(1, new DateTime(2025, 9, 7).WeekOfMonth());
            Assert.Equal(2, new DateTime(2025, 9, 8).WeekOfMonth());
        }

        [Fact]
        public void StartAndEndOfWeek()
        {
            var wednesday = new DateTime(2025, 9, 3, 14, 30, 0);
            Assert.Equal(new DateTime(2025, 9, 1), wednesday.StartOfWeek(DayOfWeek.Monday));
            Assert.Equal(new DateTime(2025, 9, 1), new DateTime(2025, 9, 7).StartOfWeek(DayOfWeek.Monday));
            Assert.Equal(new DateTime(2025, 9, 8), wednesday.EndOfWeek(DayOfWeek.Monday));
            Assert.Equal(new DateTime(2025, 9, 1), new DateTime(2025, 9, 1, 9, 0, 0).EndOfWeek(DayOfWeek.Monday));
        }
    }
}
