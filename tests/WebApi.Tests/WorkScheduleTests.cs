/*
 * Tests the CheckinHelper and WorkScheduleHelper limit checks over stored check-ins. UserWorking
 * saves a user with a schedule and records check-ins; Limit calls isWorkLimitExceeded with times
 * formatted by Convert.ToString and reduces its single result row to the update bit and the
 * minutes already worked in the period, or to null when no row comes back. The expected values
 * show bit 1 within the limit, 3 over the weekly limit and 4 over the monthly limit.
 */
using System;
using System.Linq;
using WebApi.Helpers;
using WebApi.Helpers.Helper;
using WebApi.Models.DataModels;
using WebApi.Models.DataModels.UserModels;
using Xunit;

namespace WebApi.Tests
{
    [Collection("database")]
    public class WorkScheduleTests
    {
        private readonly DatabaseFixture _db;

        public WorkScheduleTests(DatabaseFixture db)
        {
            _db = db;
        }

        private int UserWorking(Schedule schedule, params (DateTime start, int hours)[] checkins)
        {
            var user = _db.SaveUser(schedule);
            var helper = new CheckinHelper(_db.NewContext());
            foreach (var (start, hours) in checkins)
            {
                helper.Add(start, start.AddHours(hours), user.user_id, 1, 1, 1);
            }
            return user.user_id;
        }

        private (int, double)? Limit(int user_id, DateTime start, int hours, string timeSpanType, string timezone_offset)
        {
            // SingleOrDefault fails the test if more than one row comes back.
            var row = new CheckinHelper(_db.NewContext()).isWorkLimitExceeded(user_id, Convert.ToString(start), Convert.ToString(start.AddHours(hours)), timeSpanType, timezone_offset).SingleOrDefault();
            return row == null ? null : (row.update_bit, row.total_stop_tasks_time);
        }

        [Fact]
        public void WorkScheduleLimitPassesWhenTheDayIsFull()
        {
            var timezone = _db.Save(new Timezone { timezone_offset = "+00:00" });
            var company = _db.Save(new WebApi.Models.DataModels.Company { timezone_id = timezone.timezone_id });
            var tuesday = new DateTime(2026, 3, 10);
            var user_id = UserWorking(new Schedule { schedule_daily_limit = 8, schedule_weekly_limit = 40, schedule_monthly_limit = 160 },
                (tuesday.AddHours(4), 3), (tuesday.AddHours(8), 3));
            var helper = new WorkScheduleHelper(new CheckinHelper(_db.NewContext()), new ActiveUser { company_key = company.company_id, user_id = user_id }, _db.NewContext());

            // Two 3-hour check-ins make 360 minutes; one more hour keeps the day at 7 of 8, and
            // 9600 equals the 160-hour monthly limit in minutes.
            Assert.Equal((false, null, 360, 9600), helper.isWorkScheduleLimitExceeded(user_id, tuesday.AddHours(12), tuesday.AddHours(13)));
            // Three more hours make 9 of 8, so the daily limit reports exceeded, with zero totals.
            Assert.Equal((true, "Daily Limit Exceeded", 0, 0), helper.isWorkScheduleLimitExceeded(user_id, tuesday.AddHours(12), tuesday.AddHours(15)));
        }

        [Fact]
        public void WeekStartsOnMondayAndMonthOnTheFirst()
        {
            var user_id = UserWorking(new Schedule { schedule_daily_limit = 0, schedule_weekly_limit = 10, schedule_monthly_limit = 20 },
                (new DateTime(2026, 3, 2, 9, 0, 0), 8), (new DateTime(2026, 3, 9, 9, 0, 0), 6), (new DateTime(2026, 2, 27, 9, 0, 0), 8));
            var wednesday = new DateTime(2026, 3, 11, 9, 0, 0);
            // The week from Monday 9 March holds only that day's 6 hours (360); 6 + 5 exceeds 10
            // (bit 3), while 6 + 4 reaches exactly 10 (bit 1).
            Assert.Equal((3, 360), Limit(user_id, wednesday, 5, "Week", null));
            Assert.Equal((1, 360), Limit(user_id, wednesday, 4, "Week", null));
            // The month from 1 March adds the 8 hours of 2 March, for 840 minutes, and leaves out
            // 27 February; 14 + 5 fits within 20, while 14 + 7 exceeds it (bit 4).
            Assert.Equal((1, 840), Limit(user_id, wednesday, 5, "Month", null));
            Assert.Equal((4, 840), Limit(user_id, wednesday, 7, "Month", null));
        }

        [Fact]
        public void NoRowWithoutALimit()
        {
            var user_id = UserWorking(new Schedule { schedule_daily_limit = 0, schedule_weekly_limit = 10 });
            // A daily limit of 0 gives no Day row even for 20 hours, and a user saved without a
            // schedule gives no Week row.
            Assert.Null(Limit(user_id, new DateTime(2026, 3, 11), 20, "Day", null));
            Assert.Null(Limit(_db.SaveUser(null).user_id, new DateTime(2026, 3, 11), 20, "Week", null));
        }

        [Fact]
        public void CompanyTimeZoneMovesALateCheckinIntoTheNextDay()
        {
            // 20:00 UTC on the 10th is 01:00 on the 11th at +05:00.
            var user_id = UserWorking(new Schedule(), (new DateTime(2026, 3, 10, 20, 0, 0), 2));
            var nextMorning = new DateTime(2026, 3, 11, 4, 0, 0);
            Assert.Equal((1, 120), Limit(user_id, nextMorning, 1, "Day", "+05:00"));
            // Without an offset the 20:00 to 22:00 check-in stays on the 10th, so the 11th shows 0
            // minutes worked.
            Assert.Equal((1, 0), Limit(user_id, nextMorning, 1, "Day", null));
        }

        [Fact]
        public void DeleteRemovesTheCheckin()
        {
            // The check-in is saved open, with a null end time.
            var checkin = new CheckinHelper(_db.NewContext()).Add(new DateTime(2026, 3, 10), null, _db.SaveUser(null).user_id, 1, 1, 1);
            new CheckinHelper(_db.NewContext()).Delete(checkin.checkin_id);
            Assert.False(_db.NewContext().Checkins.Any(c => c.checkin_id == checkin.checkin_id));
        }
    }
}
