/*
 * Stores and removes checkin rows, with each call saving at once, and measures worked time against
 * the limits on the user's Schedule row. isWorkLimitExceeded turns a UTC start into the company's
 * local time and picks the day, week or month that holds it. It then sums the minutes of closed
 * checkins that start in that period and compares worked plus requested minutes with the limit.
 * WorkScheduleHelper calls it once per period kind and reads the codes it returns.
 */
using System;
using System.Collections.Generic;
using WebApi.Models.DataModels;
using WebApi.Models.DataModels.UserModels;
using Dapper;
using Microsoft.EntityFrameworkCore;
using WebApi.DataAccess.Data;
using WebApi.Models;
using WebApi.Models.ViewModels.Time;
using WebApi.Models.ViewModels.TimeRequest;
using System.Linq;
using WebApi.Helpers.CoreComponents;

namespace WebApi.Helpers
{
    public interface ICheckinHelper
    {
        Checkin Add(DateTime checkin_start, DateTime? checkin_end, int user_id, int task_id, int entity_id, int checkin_type, string adjustmentNotes = null, bool checkin_manual = false, bool checkin_paid = false, bool break_bit = false, 
            string payroll_period = null, string payroll_type = null, string payroll_status = null, float? payroll_rate = null);

        void Delete(int checkin_id);

        IEnumerable<WorkScheduleLimitDTO> isWorkLimitExceeded(int UserId, string startDate, string endDate, string timeSpanType, string timezone_offset);

    }


    /// <summary>
    /// Saves checkins and checks worked time against the user's schedule limits.
    /// </summary>
    public class CheckinHelper : ICheckinHelper
    {
        private readonly ApplicationDbContext _context;

        public CheckinHelper(ApplicationDbContext context)
        {
            _context = context;
        }

        /// <summary>
        /// SaveChanges runs before returning, so the caller gets the saved, tracked entity.
        /// </summary>
        public Checkin Add(DateTime checkin_start, DateTime? checkin_end, int user_id, int task_id, int entity_id, int checkin_type, string adjustmentNotes = null, bool checkin_manual = false, bool checkin_paid = false, bool break_bit = false,
            string payroll_period = null, string payroll_type = null, string payroll_status = null, float? payroll_rate = null)
        {
            var checkin = new Checkin
            {
                checkin_start = checkin_start,
                checkin_end = checkin_end,
                user_id = user_id,
                task_id = task_id,
                entity_id = entity_id,
                checkin_type = checkin_type,
                adjustmentNotes = adjustmentNotes,
                checkin_manual = checkin_manual,
                checkin_paid = checkin_paid,
                break_bit = break_bit,
                payroll_period = payroll_period,
                payroll_type = payroll_type,
                payroll_status = payroll_status,
                payroll_rate = payroll_rate,
            };
            _context.Checkins.Add(checkin);
            _context.SaveChanges();
            return checkin;
        }

        public void Delete(int checkin_id)
        {
            // Find gives null for an unknown id, and Remove then throws ArgumentNullException.
            _context.Checkins.Remove(_context.Checkins.Find(checkin_id));
            _context.SaveChanges();
        }

        /// <summary>
        /// The period that holds startDate in the company's local time (weeks start on Monday) is
        /// checked against the schedule's limit in hours; no row comes back when that limit is 0
        /// or unset.
        /// </summary>
        public IEnumerable<WorkScheduleLimitDTO> isWorkLimitExceeded(int UserId, string startDate, string endDate, string timeSpanType, string timezone_offset)
        {
            var result = new List<WorkScheduleLimitDTO>();
            DateTime start = Convert.ToDateTime(startDate);
            DateTime end = Convert.ToDateTime(endDate);
            // TimeSpan.Parse accepts a leading minus but not a plus, so "+05:30" is trimmed and
            // becomes 5 h 30 min, while "-04:00" stays negative.
            TimeSpan offset = timezone_offset == null ? TimeSpan.Zero : TimeSpan.Parse(timezone_offset.TrimStart('+'));

            // With no schedule for the user there is nothing to check, and the empty list is
            // returned.
            var schedule = _context.Schedules.Where(s => s.user_id == UserId).FirstOrDefault();
            if (schedule == null)
            {
                return result;
            }

            // start is taken as UTC: 22:00 with +05:30 becomes 03:30 of the next local day, and
            // that day is the one checked.
            DateTime local = start + offset;
            DateTime periodStart;
            DateTime periodEnd;
            double? limit;
            int update_bit;
            if (timeSpanType == "Day")
            {
                periodStart = local.Date;
                periodEnd = periodStart.AddDays(1);
                limit = schedule.schedule_daily_limit;
                update_bit = 2;
            }
            else if (timeSpanType == "Week")
            {
                periodStart = local.StartOfWeek(DayOfWeek.Monday);
                periodEnd = periodStart.AddDays(7);
                limit = schedule.schedule_weekly_limit;
                update_bit = 3;
            }
            else
            {
                // Any timeSpanType other than "Day" or "Week" is checked as a month.
                periodStart = new DateTime(local.Year, local.Month, 1);
                periodEnd = periodStart.AddMonths(1);
                limit = schedule.schedule_monthly_limit;
                update_bit = 4;
            }
            if (limit == null || limit == 0)
            {
                return result;
            }

            // Checkins are stored in UTC, so the local period is shifted back before comparing.
            DateTime utcStart = periodStart - offset;
            DateTime utcEnd = periodEnd - offset;
            // Only checkins that have an end and start inside the period count, each with its full
            // length even if it runs past periodEnd; the subtraction runs in memory after ToList.
            double workedMinutes = _context.Checkins
                .Where(c => c.user_id == UserId && c.checkin_end != null && c.checkin_start >= utcStart && c.checkin_start < utcEnd)
                .Select(c => new { c.checkin_start, c.checkin_end })
                .ToList()
                .Sum(c => (c.checkin_end.Value - c.checkin_start).TotalMinutes);

            double limitMinutes = limit.Value * 60;
            // Example for Day: a limit of 8 gives 480 minutes; 450 worked plus a 60-minute request
            // is 510 > 480, so the code is 2; reaching exactly 480 gives 1.
            result.Add(new WorkScheduleLimitDTO
            {
                update_bit = workedMinutes + (end - start).TotalMinutes > limitMinutes ? update_bit : 1,
                total_stop_tasks_time = workedMinutes,
                total_limit = limitMinutes,
            });
            return result;
        }
    }
}
