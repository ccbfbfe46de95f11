/*
 * Bodies for the payroll and time-off settings pages. The time-off body splits into a paid (pvt)
 * half and a sick (pst) half with matching fields. DataMapper writes the two leave balances onto
 * User and the remaining time-off fields onto Schedule. The payroll body goes to Payroll, except
 * paid_holidays_allowed, which goes to Schedule.
 */
namespace WebApi.Models.ViewModels.UserModel
{
    public class PayrollInformationUpdate_DTO
    {
        public string payroll_status { get; set; }
        public string payroll_period { get; set; }
        public string payroll_type { get; set; }
        public string payroll_currency { get; set; }
        public double total_salary { get; set; }
        /// <summary>
        /// The spelling payroll_allownce matches the Payroll column that UpdatePayrollInformation
        /// copies it into.
        /// </summary>
        public int payroll_allownce { get; set; }
        public string payroll_rate { get; set; }
        /// <summary>
        /// This is nullable; a false here replaces a stored true in Schedule.paid_holidays_allowed.
        /// </summary>
        public bool? paid_holidays_allowed { get; set; }
    }

    public class TimeOffSettiingsUpdate_Dto
    {
        public TimeOffSettiingsUpdate_Pvt pvt { get; set; }
        public TimeOffSettiingsUpdate_Pst pst { get; set; }
    }

    public class TimeOffSettiingsUpdate_Pvt
    {
        /// <summary>
        /// Goes to User.user_paid_leave_balance through UpdateTimeOffSettingsUser, not to Schedule.
        /// </summary>
        public string user_paid_leave_balance { get; set; }
        public string pvt_cf_balance { get; set; }
        public string pvt_accrual_preload { get; set; }
        public double pvt_co_balance_at_year_start { get; set; }
        public double? schedule_paid_offdays { get; set; }
        public bool? calculate_pvt_by_location_settings { get; set; }
        public string pvt_start_after_joining_days { get; set; }
        public double? pvt_atof_hr { get; set; }
        public double? pvt_atof_every { get; set; }
    }

    public class TimeOffSettiingsUpdate_Pst
    {
        public string user_sick_leave_balance { get; set; }
        public string pst_cf_balance { get; set; }
        public string pst_accrual_preload { get; set; }
        public double pst_co_balance_at_year_start { get; set; }
        public double? schedule_sick_offdays { get; set; }
        public bool? calculate_pst_by_location_settings { get; set; }
        public string pst_start_after_joining_days { get; set; }
        public double? pst_atof_hr { get; set; }
        public double? pst_atof_every { get; set; }
    }
}
