/*
 * Checks whether a planned span of work would break the user's daily, weekly or monthly limit. It
 * asks ICheckinHelper.isWorkLimitExceeded about each period in that order, passing the active
 * company's timezone offset. The first period reported as exceeded ends the check with its reason.
 * Otherwise the worked minutes and the limit of the last period that returned a row are passed
 * back.
 */
using System;
using System.Linq;
using WebApi.DataAccess.Data;
using WebApi.Models.DataModels.UserModels;
using WebApi.Models.ViewModels.Time;
using WebApi.Models.ViewModels.TimeRequest;

namespace WebApi.Helpers.Helper
{
    public class WorkScheduleHelper
    {
        private ICheckinHelper _checkinHelper;
        private ActiveUser _activeUser;
        private ApplicationDbContext _context;

        public WorkScheduleHelper(ICheckinHelper checkinHelper, ActiveUser activeUser, ApplicationDbContext applicationDbContext)
        {
            this._checkinHelper = checkinHelper;
            this._context = applicationDbContext;
            this._activeUser = activeUser;
        }

        /// <summary>
        /// Returns the exceeded flag, the reason or null, the worked minutes and the limit in
        /// minutes. A later period's row overwrites an earlier one, so when day and month limits
        /// are both set and neither is exceeded, the month figures come back.
        /// </summary>
        public (bool, string, double, double) isWorkScheduleLimitExceeded(int user_id, DateTime start_time, DateTime end_time)
        {
            
            bool isLimitReached = false;
            string reason = null;
            double totalStopTasksTime = 0;
            double totalHoursLimit = 0;

            int companyId = _activeUser.company_key;
            // An unknown company gives timezone id 0; if no offset is found for it, CheckinHelper
            // treats the null offset as zero.
            int timeZoneId = _context.Companies.Where(e => e.company_id == companyId).Select(e => e.timezone_id).FirstOrDefault();

            string timezone_offset = _context.Timezones.Where(e => e.timezone_id == timeZoneId).Select(e => e.timezone_offset).FirstOrDefault();


            // Convert.ToString formats with the current culture and drops fractions of a second;
            // CheckinHelper parses the string back the same way.
            var resultDay = _checkinHelper.isWorkLimitExceeded(user_id, Convert.ToString(start_time), Convert.ToString(end_time), "Day", timezone_offset);
            if (resultDay.Count() > 0)
            {
                // Codes 2, 3 and 4 are the exceeded codes CheckinHelper gives for Day, Week and
                // Month; a period within its limit gives 1.
                if (resultDay.FirstOrDefault().update_bit == 2)
                {
                    isLimitReached = true;
                    reason = "Daily Limit Exceeded";
                    return (isLimitReached, reason, 0, 0);
                }
                totalStopTasksTime = resultDay.FirstOrDefault().total_stop_tasks_time;
                totalHoursLimit = resultDay.FirstOrDefault().total_limit;
            }

            var resultWeek = _checkinHelper.isWorkLimitExceeded(user_id, Convert.ToString(start_time), Convert.ToString(end_time), "Week", timezone_offset);
            if (resultWeek.Count() > 0)
            {
                if (resultWeek.FirstOrDefault().update_bit == 3)
                {
                    isLimitReached = true;
                    reason = "Weekly Limit Exceeded";
                    return (isLimitReached, reason, 0, 0);
                }
                totalStopTasksTime = resultWeek.FirstOrDefault().total_stop_tasks_time;
                totalHoursLimit = resultWeek.FirstOrDefault().total_limit;
            }

            var resultMonth = _checkinHelper.isWorkLimitExceeded(user_id, Convert.ToString(start_time), Convert.ToString(end_time), "Month", timezone_offset);
            if (resultMonth.Count() > 0)
            {
                if (resultMonth.FirstOrDefault().update_bit == 4)
                {
                    isLimitReached = true;
                    reason = "Monthly Limit Exceeded";
                    return (isLimitReached, reason, 0, 0);
                }
                totalStopTasksTime = resultMonth.FirstOrDefault().total_stop_tasks_time;
                totalHoursLimit = resultMonth.FirstOrDefault().total_limit;
            }

            return (isLimitReached, reason, totalStopTasksTime, totalHoursLimit);


        }

    }

}
