/*
 * Input for creating a location. Basic contact fields sit beside media and four nested sections:
 * payroll, schedule, paid vacation time and paid sick time. Several nested fields have default
 * values. A client that omits them gets those values rather than nulls or zeros. Both leave-time
 * sections have the same set of fields, with a different prefix.
 */
namespace WebApi.Models.ViewModels
{
    public class CreateLocation_Dto
    {
        public string location_name { get; set; }
        public string address { get; set; }
        public string phone_number { get; set; }
        public string manager { get; set; }

        /// <summary>
        /// Photos and the video thumbnail use the same content-plus-extension shape as the company
        /// photos.
        /// </summary>
        public System.Collections.Generic.List<Location_Photos> photos { get; set; }
        public Location_Video_Thumbnail video_thumbnail { get; set; }

        public string video_link { get; set; }
        /// <summary>
        /// The nested sections are reference types with no initializer, so each is null when
        /// omitted from the input.
        /// </summary>
        public Location_Payroll payroll { get; set; }
        public Location_Schedule schedule { get; set; }
        public Location_Paid_Vacation_Time pvt { get; set; }
        public Location_Paid_Sick_Time pst { get; set; }
    }
    public class Location_Photos
    {
        public string content { get; set; }
        public string ext { get; set; }
    }
    public class Location_Video_Thumbnail
    {
        public string content { get; set; }
        public string ext { get; set; }
    }
    public class Location_Payroll
    {
        public string payroll_currency { get; set; }
        /// <summary>
        /// Defaults: period "Weekly" and type "Per Hour" apply when the client omits them; the
        /// currency string has no default and stays null.
        /// </summary>
        public string payroll_period { get; set; } = "Weekly";
        public string payroll_type { get; set; } = "Per Hour";
        public double overtime_payrate { get; set; }
        public bool holiday_is_paid_on_probation { get; set; }
        /// <summary>
        /// Defaults to an empty string rather than null.
        /// </summary>
        public string payroll_weekly_schedule { get; set; } = string.Empty;
    }
    public class Location_Schedule
    {
        /// <summary>
        /// Defaults to "None"; start and end times are free strings with no default.
        /// </summary>
        public string schedule_type { get; set; } = "None";
        public string schedule_start_time { get; set; }
        public string schedule_end_time { get; set; }
        /// <summary>
        /// Daily limit defaults to 8, while the weekly and monthly limits default to 0 when
        /// omitted.
        /// </summary>
        public int schedule_daily_limit { get; set; } = 8;
        public int schedule_weekly_limit { get; set; }
        public int schedule_monthly_limit { get; set; }
        /// <summary>
        /// Minimum hours is a string here, while attendance rows hold it as a TimeSpan.
        /// </summary>
        public string min_hours { get; set; }
    }
    public class Location_Paid_Vacation_Time
    {
        /// <summary>
        /// On/off switches, type, expiry and the after-joining value are strings, not bools or
        /// numbers, so the accepted values are not fixed by this class.
        /// </summary>
        public string pvt_onoff { get; set; }
        public string pvt_accrual_preload { get; set; }
        public string pvt_type { get; set; }
        public int pvt_hrs { get; set; }
        public int pvt_hrs_taken { get; set; }
        public string pvt_onoff_probation { get; set; }
        public int pvt_atof_hr { get; set; }
        public int pvt_atof_every { get; set; }
        public string pvt_cf { get; set; }
        public int pvt_exp_timeframe { get; set; }
        public string pvt_expire { get; set; }
        public string pvt_start_after_joining_days { get; set; }
    }
    /// <summary>
    /// Mirrors Location_Paid_Vacation_Time field for field, with pst_ in place of pvt_.
    /// </summary>
    public class Location_Paid_Sick_Time
    {
        public string pst_onoff { get; set; }
        public string pst_accrual_preload { get; set; }
        public string pst_type { get; set; }
        public int pst_hrs { get; set; }
        public int pst_hrs_taken { get; set; }
        public string pst_onoff_probation { get; set; }
        public int pst_atof_hr { get; set; }
        public int pst_atof_every { get; set; }
        public string pst_cf { get; set; }
        public int pst_exp_timeframe { get; set; }
        public string pst_expire { get; set; }
        public string pst_start_after_joining_days { get; set; }
    }
}
