/*
 * Maps the schedule table, with one row per schedule_id for a user within a company. Each row
 * covers start and end times, daily, weekly and monthly limits, off-day and leave balances, the
 * pvt_ and pst_ leave settings, break times and overtime settings. A new instance has schedule
 * type "None", a daily limit of 8, and holiday_is_paid_on_probation false.
 * calculate_pvt_by_location_settings, calculate_pst_by_location_settings and paid_holidays_allowed
 * all start true.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    [Table("schedule")]
    public class Schedule
    {
        [Key]
        public int schedule_id { get; set; }
        public int user_id { get; set; }
        public int company_id { get; set; }
        public string schedule_start_time { get; set; }
        public string schedule_end_time { get; set; }
        public string schedule_type { get; set; } = "None";
        public double? schedule_daily_limit { get; set; } = 8;
        public double schedule_weekly_limit { get; set; }
        public double schedule_monthly_limit { get; set; }
        /// <summary>
        /// schedule_min_hrs is a TimeSpan while Location.min_hours is a string, so the two must be
        /// converted before they are compared.
        /// </summary>
        public TimeSpan schedule_min_hrs { get; set; }
        public double schedule_offdays { get; set; }
        public double? schedule_paid_offdays { get; set; }
        public double schedule_paid_offdays_taken { get; set; }
        public double? schedule_sick_offdays { get; set; }
        public double schedule_sick_offdays_taken { get; set; }
        /// <summary>
        /// pvt_cf_balance and pst_cf_balance are strings while the _at_year_start balances are
        /// doubles, so these pairs can't be combined without parsing.
        /// </summary>
        public string pvt_cf_balance { get; set; }
        public string pst_cf_balance { get; set; }
        public double pvt_co_balance_at_year_start { get; set; }
        public double pst_co_balance_at_year_start { get; set; }
        public int schedule_createdon { get; set; }
        public string pvt_accrual_preload { get; set; }
        public string pst_accrual_preload { get; set; }
        public string break_start_time { get; set; }
        public string break_end_time { get; set; }
        public bool is_strict_schedule { get; set; }
        public string pvt_yesno { get; set; }
        public string pvt_type { get; set; }
        public string pvt_start_after_joining_days { get; set; } = "0";
        public string pvt_co_yesno { get; set; }
        public string pvt_co_expire_yesno { get; set; }
        public double? pvt_co_exp_in_months { get; set; }
        public double? pvt_atof_hr { get; set; }
        public double? pvt_atof_every { get; set; }
        public string pst_yesno { get; set; }
        public string pst_type { get; set; }
        public string pst_start_after_joining_days { get; set; } = "0";
        public string pst_co_yesno { get; set; }
        public string pst_co_expire_yesno { get; set; }
        public double? pst_co_exp_in_months { get; set; }
        public double? pst_atof_hr { get; set; }
        public double? pst_atof_every { get; set; }
        public bool? holiday_is_paid_on_probation { get; set; } = false;
        public double? overtime_payrate { get; set; }
        public double? weekly_overtime_min_hrs { get; set; }
        public bool? calculate_pvt_by_location_settings { get; set; } = true;
        public bool? calculate_pst_by_location_settings { get; set; } = true;
        public bool? paid_holidays_allowed { get; set; } = true;
    }
}
