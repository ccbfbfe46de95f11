/*
 * Describes a full user record submitted as five nested sections: basic information, work
 * schedule, payroll, monitoring and notifications. All validation comes from DataAnnotations
 * attributes. [Required] strings reject null or empty text, [Range] rejects negative numbers, and
 * initializers supply defaults when a field is missing from the request. [Required] on a
 * non-nullable value type never fails, so missing ints and dates arrive as 0 or DateTime.MinValue
 * and still pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace WebApi.Models.ViewModels.UserModel
{
    public class UserDTO
    {
        public User_PersonalInfoDTO basic_information { get; set; }
        public User_ScheduleDTO work_schedule { get; set; }
        public User_PayrollDTO payroll_settings { get; set; }
        public User_MonitoringDTO monitoring_settings { get; set; }
        public User_NotificationsDTO notifications_settings { get; set; }
    }

    public class User_MonitoringDTO
    {
        /// <summary>
        /// The on/off switches are ints rather than bools, so any non-zero meaning is left to the
        /// consumer.
        /// </summary>
        public int screen_shot_active { get; set; }
        public int screen_shot_interval { get; set; }
        public int mouse_kb_idle_active { get; set; }
        public int mouse_kb_idle_interval { get; set; }
        /// <summary>
        /// Defaults to false, but as a bool? it can still be set to null explicitly.
        /// </summary>
        public bool? is_app_mandatory { get; set; } = false;
        /// <summary>
        /// Allowed MAC addresses and IPs each travel as one string; this class does not split or
        /// check them.
        /// </summary>
        public string allowed_mac_addresses { get; set; }
        public string allowed_ips { get; set; }
    }

    public class User_PersonalInfoDTO
    {
        [Required]
        public string user_position { get; set; }

        /// <summary>
        /// user_dob has no [Required] and is not nullable, so an omitted birth date arrives as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime user_dob { get; set; }

        /// <summary>
        /// [Required] on a non-nullable DateTime never fails, since the default already counts as a
        /// value; a missing date arrives as DateTime.MinValue.
        /// </summary>
        [Required]
        public DateTime date_of_joining { get; set; }

        [Required]
        public string user_type { get; set; }

        /// <summary>
        /// The same holds for this int: a missing probation arrives as 0 and still passes.
        /// </summary>
        [Required]
        public int user_probation { get; set; }

        public int eva_after_probation { get; set; }

        public int eva_yearly { get; set; }

        public string recurrent_eve { get; set; }

        [Required]
        public string gender { get; set; }

        [Required]
        public string user_name { get; set; }

        /// <summary>
        /// [DataType(EmailAddress)] only marks the field for display and formatting and does not
        /// check the format; [Required] is the only rule enforced.
        /// </summary>
        [Required]
        [DataType(DataType.EmailAddress)]
        public string email { get; set; }

        public string cell_num { get; set; }

        public string emergency_contact { get; set; }

        public string address { get; set; }

        [Required]
        public string location { get; set; }

        [Required]
        public int role_id { get; set; }

        /// <summary>
        /// No [Required], so the password may be null; [DataType(Password)] only marks it for
        /// masked display.
        /// </summary>
        [DataType(DataType.Password)]
        public string user_password { get; set; }

        /// <summary>
        /// [Required] on a list rejects null but not an empty list, so zero departments still pass
        /// validation.
        /// </summary>
        [Required]
        public List<int> User_Departments { get; set; }

        /// <summary>
        /// The workflow ids are plain ints and default to 0 when omitted.
        /// </summary>
        public int edit_time_request_workflow_id { get; set; }

        public int flex_time_request_workflow_id { get; set; }

        public int time_off_request_workflow_id { get; set; }

        public int over_time_request_workflow_id { get; set; }

        public int evaluation_workflow_id { get; set; }

        /// <summary>
        /// The personal and emergency-contact fields below are optional strings with no validation.
        /// </summary>
        public string personal_full_name { get; set; }

        public string personal_phone_number { get; set; }

        public string personal_email { get; set; }

        public string personal_address { get; set; }

        public string emergency_contact_full_name { get; set; }

        public string emergency_contact_phone_number { get; set; }

        public string emergency_contact_address { get; set; }

        public string emergency_contact_relationship { get; set; }
        public string user_category { get; set; }
    }

    public class User_PayrollDTO
    {
        /// <summary>
        /// All four payroll strings must be present and non-empty to pass validation.
        /// </summary>
        [Required]
        public string payroll_status { get; set; }

        [Required]
        public string payroll_period { get; set; }

        [Required]
        public string payroll_type { get; set; }

        [Required]
        public string payroll_currency { get; set; }

        /// <summary>
        /// The range rejects negative salaries but accepts 0; [Required] adds nothing on a double.
        /// </summary>
        [Range(0, double.MaxValue)]
        [Required]
        public double total_salary { get; set; }

        [Required]
        public string payroll_rate { get; set; }

        /// <summary>
        /// payroll_allowance is an int, so a fractional value cannot bind, and negatives fail the
        /// range check.
        /// </summary>
        [Required]
        [Range(0, int.MaxValue)]
        public int payroll_allowance { get; set; }
    }

    public class User_ScheduleDTO
    {
        [Required]
        public string schedule_type { get; set; }

        /// <summary>
        /// Schedule start and end times are strings; nothing here parses them or checks that start
        /// comes before end.
        /// </summary>
        [Required]
        public string schedule_start_time { get; set; }

        [Required]
        public string schedule_end_time { get; set; }

        /// <summary>
        /// Each limit must be 0 or more; an omitted limit binds as 0 and passes.
        /// </summary>
        [Range(0, double.MaxValue)]
        public double schedule_daily_limit { get; set; }

        [Range(0, double.MaxValue)]
        public double schedule_weekly_limit { get; set; }

        [Range(0, double.MaxValue)]
        public double schedule_monthly_limit { get; set; }

        /// <summary>
        /// schedule_min_hrs is a DateTime here, while UpdatedScheduleSettings_DTO and
        /// WorkScheduleSettings use a TimeSpan for the same name.
        /// </summary>
        public DateTime schedule_min_hrs { get; set; }

        [Range(0, int.MaxValue)]
        public int schedule_paid_offdays { get; set; }

        [Range(0, int.MaxValue)]
        public int schedule_sick_offdays { get; set; }

        /// <summary>
        /// Both balances default to the string "0", so a request that omits them still passes
        /// [Required].
        /// </summary>
        [Required]
        public string user_paid_leave_balance { get; set; } = "0";

        [Required]
        public string user_sick_leave_balance { get; set; } = "0";

        /// <summary>
        /// The yes/no choices and accrual types are free strings with no validation.
        /// </summary>
        public string pvt_yesno { get; set; }
        public string pvt_type { get; set; }
        public string pst_yesno { get; set; }
        public string pst_type { get; set; }
        public string pvt_co_yesno { get; set; }
        public string pvt_co_expire_yesno { get; set; }
        public double? pvt_co_exp_in_months { get; set; }
        /// <summary>
        /// The start-after-joining day counts are strings that default to "0".
        /// </summary>
        public string pvt_start_after_joining_days { get; set; } = "0";
        public string pst_start_after_joining_days { get; set; } = "0";
        public string pst_co_yesno { get; set; }
        public string pst_co_expire_yesno { get; set; }
        public double? pst_co_exp_in_months { get; set; } // months
        /// <summary>
        /// Accrual hour and interval values are nullable doubles; null leaves them unset rather
        /// than zero.
        /// </summary>
        public double? pvt_atof_hr { get; set; }
        public double? pvt_atof_every { get; set; } // months
        public double? pst_atof_hr { get; set; }
        public double? pst_atof_every { get; set; }  // months
        /// <summary>
        /// The available and year-start carry-over balances also default to "0" strings.
        /// </summary>
        public string user_available_paid_leave_balance { get; set; } = "0";
        public string user_available_sick_leave_balance { get; set; } = "0";
        public string pvt_co_balance_at_year_start { get; set; } = "0";
        public string pst_co_balance_at_year_start { get; set; } = "0";
        public double? overtime_payrate { get; set; }
        public double? weekly_overtime_min_hrs { get; set; }
        /// <summary>
        /// Defaults to false when omitted.
        /// </summary>
        public bool? holiday_is_paid_on_probation { get; set; } = false;

        public string pvt_accrual_preload { get; set; }
        public string pst_accrual_preload { get; set; }
        /// <summary>
        /// These three flags default to true, so omitting them yields true rather than null.
        /// </summary>
        public bool? calculate_pvt_by_location_settings { get; set; } = true;
        public bool? calculate_pst_by_location_settings { get; set; } = true;
        public bool? paid_holidays_allowed { get; set; } = true;
    }
}
