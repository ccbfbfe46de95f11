/*
 * Flat record of one user's payroll for a date range. It holds hour counts by leave, overtime and
 * standby category, the pay rates and pay amounts, bonus and reimbursement notes, paid state,
 * currency and salary basis. It only carries values; no figure is derived or checked here.
 */
using System;

namespace WebApi.Models.ViewModels
{
    public class PayrollLockDTO
    {
        /// <summary>
        /// user_id is the only numeric field that is not nullable; every hour and money figure
        /// below is a nullable double.
        /// </summary>
        public int user_id { get; set; }
        public string user_position { get; set; }
        public DateTime date_from { get; set; }
        public DateTime date_to { get; set; }
        public string payroll_period { get; set; }
        public string payroll_type { get; set; }
        /// <summary>
        /// Because these figures are double?, null stays distinct from 0, so code that sums or
        /// compares them has to decide what null counts as.
        /// </summary>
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
        public double? regular_pay { get; set; }
        public double? overtime_pay { get; set; }
        public double? time_off_pay { get; set; }
        public double? previous_payroll_overtime_pay { get; set; }
        public double? bonus_adj { get; set; }
        public double? allowance { get; set; }
        /// <summary>
        /// total_payment is set like any other field; nothing in this class computes it from the
        /// pay fields above.
        /// </summary>
        public double? total_payment { get; set; }
        public double? reimbursements_amount { get; set; }
        public string reimbursements_notes { get; set; }
        public string bonus_adj_notes { get; set; }
        /// <summary>
        /// is_paid defaults to false, and paid_date is nullable, so a record can stay unpaid with
        /// no date at all.
        /// </summary>
        public bool is_paid { get; set; }
        public DateTime? paid_date { get; set; }
        public double? previous_payroll_standby_hours { get; set; }
        public double? previous_payroll_standby_pay { get; set; }
        public double? partial_hrs { get; set; }
        public double? absent_hrs { get; set; }
        public double? unpaid_leaves_hrs { get; set; }
        /// <summary>
        /// These fields give the category, currency and salary basis that the hour and pay figures
        /// above are read against.
        /// </summary>
        public string user_category { get; set; }
        public string payroll_currency { get; set; }
        public double? monthly_salary { get; set; }
        public double? hourly_payrate { get; set; }
        public double? payperiod_working_hours { get; set; }
    }

}
