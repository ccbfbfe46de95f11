/*
 * Stores one user's payroll for the period from date_from to date_to, with the same hours, rates,
 * pay amounts, notes and void fields as the payroll history row, plus is_paid and paid_date.
 * Numeric fields here are nullable doubles, so an unset amount stays null rather than 0, and code
 * that sums them must supply a fallback such as 0 first. is_paid and is_voided are plain bools and
 * start false.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    public class PayrollLock: BaseEntity
    {
        public int user_id { get; set; }
        public string user_position { get; set; }
        public DateTime date_from { get; set; }
        public DateTime date_to { get; set; }
        public string payroll_period { get; set; }
        public string payroll_type { get; set; }
        public double? holidays { get; set; }
        public double? pst_leaves { get; set; }
        public double? pvt_leaves { get; set; }
        public double? marriage_leaves { get; set; }
        public double? maternity_leaves { get; set; }
        public double? paternity_leaves { get; set; }
        public double? exempt_leaves { get; set; }
        public double? timeoff_hours { get; set; }
        public double? previous_payroll_overtime_hours { get; set; }
        public double? overtime_hours { get; set; }
        public double? regular_hours { get; set; }
        public double? last_week_overtime_hours { get; set; }
        public double? fixed_user_regular_overtime { get; set; }
        public double? regular_payrate { get; set; }
        public double? overtime_payrate { get; set; }
        public double? time_off_pay { get; set; }
        public double? regular_pay { get; set; }
        public double? overtime_pay { get; set; }
        public double? previous_payroll_overtime_pay { get; set; }
        public double? bonus_adj { get; set; }
        public double? allowance { get; set; }
        public double? total_payment { get; set; }
        public double? reimbursements_amount { get; set; }
        public string reimbursements_notes { get; set; }
        public string bonus_adj_notes { get; set; }

        /// <summary>
        /// is_paid and paid_date are separate fields, so a row can be marked paid while paid_date
        /// is still null; nothing in this type keeps them in step.
        /// </summary>
        public bool is_paid { get; set; }
        public DateTime? paid_date { get; set; }
        public double? previous_payroll_standby_hours { get; set; }
        public double? previous_payroll_standby_pay { get; set; }
        public double? partial_hrs { get; set; }
        public double? absent_hrs { get; set; }
        public double? unpaid_leaves_hrs { get; set; }
        public string user_category { get; set; }
        public string payroll_currency { get; set; }
        public double? monthly_salary { get; set; }
        public double? hourly_payrate { get; set; }
        public double? payperiod_working_hours { get; set; }
        /// <summary>
        /// This is a plain bool, while the history row's is_voided is bool?, so copying from that
        /// row needs a choice for null.
        /// </summary>
        public bool is_voided { get; set; }
        public string void_reason { get; set; }
    }
}
