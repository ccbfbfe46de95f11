/*
 * Maps the location table, with one row per location_id tied to a company by company_key. Each row
 * holds a timezone, payroll period, type and currency, schedule type, times and limits, the pvt_
 * and pst_ leave settings, overtime settings and contact details. Most strings default to an empty
 * string, and the start-after-joining and balance strings default to "0", so a new instance has no
 * null there. pvt_onoff, pvt_accrual_preload and video_link have no initializer and start as null,
 * and is_deleted starts false.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    [Table("location")]
    public class Location
    {
        [Key]
        public int location_id { get; set; }
        public string timezone { get; set; } = string.Empty;
        public int company_key { get; set; }
        public string location_name { get; set; } = string.Empty;
        public string payroll_period { get; set; } = string.Empty;
        public string payroll_type { get; set; } = string.Empty;
        public string payroll_currency { get; set; } = string.Empty;
        public string schedule_type { get; set; } = string.Empty;
        public int schedule_daily_limit { get; set; }
        public int schedule_weekly_limit { get; set; }
        public int schedule_monthly_limit { get; set; }
        public string schedule_start_time { get; set; } = string.Empty;
        public string schedule_end_time { get; set; } = string.Empty;
        public string min_hours { get; set; } = string.Empty;
        public string pvt_onoff { get; set; }
        public string pvt_type { get; set; } = string.Empty;
        public string pvt_onoff_probation { get; set; } = string.Empty;
        public string pvt_cf { get; set; } = string.Empty;
        public string pvt_accrual_preload { get; set; }
        public int pvt_hrs { get; set; }
        public int pvt_hrs_taken { get; set; }
        public string pvt_expire { get; set; } = string.Empty;
        public int pvt_exp_timeframe { get; set; }
        /// <summary>
        /// This count of days is kept as a string, default "0", as is pst_start_after_joining_days,
        /// so it has to be parsed before any arithmetic.
        /// </summary>
        public string pvt_start_after_joining_days { get; set; } = "0";
        public int pvt_atof_hr { get; set; }
        public int pvt_atof_every { get; set; }
        public string pst_onoff { get; set; } = string.Empty;
        public string pst_type { get; set; } = string.Empty;
        public string pst_accrual_preload { get; set; } = string.Empty;
        public string pst_onoff_probation { get; set; } = string.Empty;
        public string pst_cf { get; set; } = string.Empty;
        public int pst_hrs { get; set; }
        public int pst_hrs_taken { get; set; }
        public string pst_expire { get; set; } = string.Empty;
        public int pst_exp_timeframe { get; set; }
        public string pst_start_after_joining_days { get; set; } = "0";
        public int pst_atof_hr { get; set; }
        public int pst_atof_every { get; set; }
        public bool holiday_is_paid_on_probation { get; set; }
        /// <summary>
        /// Leave balances are strings defaulting to "0" rather than numbers, so each must be parsed
        /// before it is added to or compared with numeric hours.
        /// </summary>
        public string user_available_paid_leave_balance { get; set; } = "0";
        public string user_available_sick_leave_balance { get; set; } = "0";
        public double overtime_payrate { get; set; }
        public double weekly_overtime_min_hrs { get; set; }
        public string manager { get; set; } = string.Empty;
        public string address { get; set; } = string.Empty;
        public string phone_number { get; set; } = string.Empty;
        public string video_link { get; set; }
        public string video_thumbnail_path { get; set; } = string.Empty;
        public string photos_path { get; set; } = string.Empty;
        public bool is_deleted { get; set; } = false;
        /// <summary>
        /// Defaults to the text "Mon-Fri" when a location is created without a weekly schedule set.
        /// </summary>
        public string payroll_weekly_schedule { get; set; } = "Mon-Fri";
    }
}
