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

namespace WebApi.Helpers
{
    public interface ICheckinHelper
    {
        /// <summary>
        /// checkin_end may be null, and the payroll fields are optional and default to null.
        /// </summary>
        Checkin Add(DateTime checkin_start, DateTime? checkin_end, int user_id, int task_id, int entity_id, int checkin_type, string adjustmentNotes = null, bool checkin_manual = false, bool checkin_paid = false, bool break_bit = false, 
            string payroll_period = null, string payroll_type = null, string payroll_status = null, float? payroll_rate = null);

        void Delete(int checkin_id);

        /// <summary>
        /// timeSpanType is called with "Day", "Week" or "Month"; dates arrive as strings, and
        /// timezone_offset comes from the company's time zone row.
        /// </summary>
        IEnumerable<WorkScheduleLimitDTO> isWorkLimitExceeded(int UserId, string startDate, string endDate, string timeSpanType, string timezone_offset);

    }
}
