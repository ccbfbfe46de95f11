/*
 * A flat row of raw inputs for one user's payroll over a period: worked and overtime hours, each
 * leave kind in hours, rates, salary, bonus and reimbursement entries, plus
 * weekly_overtime_min_hrs. Unlike the payroll history row, it has no computed pay amounts and no
 * void state, and it adds reminder_notes. Numeric fields are non-nullable doubles and read as 0
 * when unset.
 */
using System;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    public class Get_Payroll_Listing_Temp
    {
        public DateTime periodStartDate { get; set; }
        public DateTime periodEndDate { get; set; }
        public int user_id { get; set; }
        public string user_name { get; set; }
        public string user_position { get; set; }
        public double allowance { get; set; }
        public double total_working_hours { get; set; }
        public double last_week_overtime_hours { get; set; }
        public double fixed_user_regular_overtime { get; set; }
        /// <summary>
        /// Leave fields here end in _hrs, while the history row names the same kinds without it
        /// (pst_leaves, pvt_leaves), so a mapping between the two types cannot rely on matching
        /// names.
        /// </summary>
        public double pst_leaves_hrs { get; set; }
        public double pvt_leaves_hrs { get; set; }
        public double maternity_leaves_hrs { get; set; }
        public double paternity_leaves_hrs { get; set; }
        public double marriage_leaves_hrs { get; set; }
        public double exempt_leaves_hrs { get; set; }
        public double holiday_hrs { get; set; }
        public double partial_hrs { get; set; }
        public double absent_hrs { get; set; }
        public double unpaid_leaves_hrs { get; set; }
        public double payperiod_overtime_hours { get; set; }
        public double previous_payroll_overtime_hours { get; set; }
        public double previous_payroll_standby_hours { get; set; }
        public string payroll_type { get; set; }
        public double regular_payrate { get; set; }
        public double monthly_salary { get; set; }
        public double overtime_payrate { get; set; }
        public string payroll_period { get; set; }
        public double weekly_overtime_min_hrs { get; set; }
        public double bonus_adj { get; set; }
        public string bonus_adj_notes { get; set; }
        public double reimbursements_amount { get; set; }
        public string reimbursements_notes { get; set; }
        public DateTime date_of_joining { get; set; }
        public string user_category { get; set; }
        public string payroll_currency { get; set; }
        public double payperiod_working_hours { get; set; }
        public string reminder_notes { get; set; }
        public int? pending_requests_count { get; set; }
        public string user_type { get; set; }
        public string department_names { get; set; }
    }
}
