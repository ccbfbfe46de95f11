/*
 * Three shapes share one set of schedule fields. WorkScheduleSettings is the plain set,
 * WorkScheduleSettingsDTO adds notes, and Log_User_Schedule_Settings_Update stores each field as
 * an _old and _new pair. All three give schedule_type a default of "None" and the daily limit a
 * default of 8, so a field added to one needs the same type and default in the others to keep them
 * aligned.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace WebApi.Models.ViewModels
{
    public class WorkScheduleSettings
    {
        public int user_id { get; set; }
        public string user_name { get; set; }
        public bool is_strict_schedule { get; set; }
        /// <summary>
        /// Start, end and break times are strings with no parsing or range checks, so their format
        /// is set by whoever fills them.
        /// </summary>
        public string schedule_start_time { get; set; }
        public string schedule_end_time { get; set; }
        public string break_start_time { get; set; }
        public string break_end_time { get; set; }
        public string schedule_type { get; set; } = "None";
        /// <summary>
        /// Nullable but defaults to 8; only an explicit null yields null.
        /// </summary>
        public double? schedule_daily_limit { get; set; } = 8;
        public double schedule_weekly_limit { get; set; }
        public double schedule_monthly_limit { get; set; }
        /// <summary>
        /// TimeSpan, zero when not set.
        /// </summary>
        public TimeSpan schedule_min_hrs { get; set; }
    }

    public class WorkScheduleSettingsDTO
    {
        public int user_id { get; set; }
        public string user_name { get; set; }
        public bool is_strict_schedule { get; set; }
        public string schedule_start_time { get; set; }
        public string schedule_end_time { get; set; }
        public string break_start_time { get; set; }
        public string break_end_time { get; set; }
        public string schedule_type { get; set; } = "None";
        /// <summary>
        /// Same defaults as WorkScheduleSettings, so a request that omits the type or daily limit
        /// gets "None" and 8.
        /// </summary>
        public double? schedule_daily_limit { get; set; } = 8;
        public double schedule_weekly_limit { get; set; }
        public double schedule_monthly_limit { get; set; }
        public TimeSpan schedule_min_hrs { get; set; }
        public string notes { get; set; }
    }

    /// <summary>
    /// This entity has no [Table] attribute, unlike the other log entities here, so its table name
    /// comes from how the EF model maps it.
    /// </summary>
    public class Log_User_Schedule_Settings_Update : BaseEntity
    {
        public int user_id { get; set; }
        public string user_name { get; set; }
        /// <summary>
        /// date has no initializer, so it stays DateTime.MinValue unless set.
        /// </summary>
        public DateTime date { get; set; }
        //old
        public string schedule_start_time_old { get; set; }
        public string schedule_end_time_old { get; set; }
        public bool is_strict_schedule_old { get; set; }
        public string break_start_time_old { get; set; }
        public string break_end_time_old { get; set; }
        /// <summary>
        /// The _old defaults mirror the live settings, so an _old field that is never copied keeps
        /// "None" or 8 rather than null.
        /// </summary>
        public string schedule_type_old { get; set; } = "None";
        public double? schedule_daily_limit_old { get; set; } = 8;
        public double schedule_weekly_limit_old { get; set; }
        public double schedule_monthly_limit_old { get; set; }
        public TimeSpan schedule_min_hrs_old { get; set; }

        //new
        public bool is_strict_schedule_new { get; set; }
        public string schedule_start_time_new { get; set; }
        public string schedule_end_time_new { get; set; }
        public string break_start_time_new { get; set; }
        public string break_end_time_new { get; set; }
        /// <summary>
        /// The _new side carries the same defaults, so an unchanged type or daily limit logs as
        /// "None" or 8 on both sides.
        /// </summary>
        public string schedule_type_new { get; set; } = "None";
        public double? schedule_daily_limit_new { get; set; } = 8;
        public double schedule_weekly_limit_new { get; set; }
        public double schedule_monthly_limit_new { get; set; }
        public TimeSpan schedule_min_hrs_new { get; set; }
        public string notes { get; set; }
    }
}
