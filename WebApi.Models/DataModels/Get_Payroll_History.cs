/*
 * A flat result row for one user's payroll over one period. It carries the period bounds, pay
 * rates, computed pay amounts, the hours behind them, a breakdown of each leave kind, and the void
 * state. Pay and hour fields are non-nullable doubles, so an unset amount reads as 0 rather than
 * null, while is_voided and pending_requests_count are nullable and can stay null. The period
 * bounds and date_of_joining are non-nullable DateTime values, so an unset one holds
 * DateTime.MinValue.
 */
using System;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    public class Get_Payroll_History
    {
        public DateTime periodStartDate { get; set; }
        public DateTime periodEndDate { get; set; }
        public int user_id { get; set; }
        public string user_name { get; set; }
        public string user_position { get; set; }
        public string payroll_period { get; set; }
        public string payroll_type { get; set; }
        public double regular_payrate { get; set; }
        public double overtime_payrate { get; set; }
        public double regular_pay { get; set; }
        public double overtime_pay { get; set; }
        public double previous_payroll_overtime_pay { get; set; }
        public double previous_payroll_standby_pay { get; set; }
        public double time_off_pay { get; set; }
        public double bonus_adj { get; set; }
        public double allowance { get; set; }
        /// <summary>
        /// total_payment is stored as its own value next to the component amounts; nothing in this
        /// type derives it from them.
        /// </summary>
        public double total_payment { get; set; }
        public double reimbursements_amount { get; set; }
        public string reimbursements_notes { get; set; }
        public string bonus_adj_notes { get; set; }
        public double regular_hours { get; set; }
        public double monthly_salary { get; set; }
        public double hourly_payrate { get; set; }
        public double last_week_overtime_hours { get; set; }
        public double fixed_user_regular_overtime { get; set; }
        public double overtime_hours { get; set; }
        public double previous_payroll_overtime_hours { get; set; }
        public double previous_payroll_standby_hours { get; set; }
        public double holidays { get; set; }
        public double partial_hrs { get; set; }
        public double absent_hrs { get; set; }
        public double unpaid_leaves_hrs { get; set; }
        public double pst_leaves { get; set; }
        public double pvt_leaves { get; set; }
        public double maternity_leaves { get; set; }
        public double paternity_leaves { get; set; }
        public double marriage_leaves { get; set; }
        public double exempt_leaves { get; set; }
        public double timeoff_hours { get; set; }
        public DateTime date_of_joining { get; set; }
        public string user_category { get; set; }
        public string payroll_currency { get; set; }
        public double payperiod_working_hours { get; set; }
        /// <summary>
        /// Being nullable, a row can report voided, not voided, or no value at all, so code testing
        /// it has to decide how null counts.
        /// </summary>
        public bool? is_voided { get; set; }
        public string void_reason { get; set; }
        public int? pending_requests_count { get; set; }
        public string user_type { get; set; }
        /// <summary>
        /// All of a user's departments sit in one string here rather than in a collection.
        /// </summary>
        public string department_names { get; set; }
    }
}
