/*
 * Payroll shapes. A pay period has start and end dates, a completion flag and one pay-info row per
 * user. The user row carries rates, hours, leave buckets, pay components and void state. WeekSplit
 * lists week ranges with WeekStart and WeekEnd. PayrollDraftModel carries optional bonus and
 * reimbursement edits for one user and date range. Payroll_Listing_DTO has no members.
 */
using System;
using System.Collections.Generic;

namespace WebApi.Models.ViewModels
{
    /// <summary>
    /// Has no members, so it serializes to an empty object.
    /// </summary>
    public class Payroll_Listing_DTO
    {

    }
    public class Payroll_Period_DTO
    {
        public DateTime PeriodStart { get; set; }
        public DateTime PeriodEnd { get; set; }
        /// <summary>
        /// Marks whether the period is complete; the user rows are separate from this flag.
        /// </summary>
        public bool PayPeriodCompleted { get; set; }
        public List<User_Payroll_Info_DTO> Users { get; set; }
    }

    /// <summary>
    /// Per-user payroll row. Amounts and hours are non-nullable doubles that read as 0 when unset.
    /// Void state and the pending-request count are nullable, so "not set" can be told apart from
    /// false or zero.
    /// </summary>
    public class User_Payroll_Info_DTO
    {
        public string Username { get; set; }
        public string user_position { get; set; }
        public string ProfilePicture { get; set; }
        /// <summary>
        /// Holidays and TimeWorked are doubles with no unit fixed here.
        /// </summary>
        public double Holidays { get; set; }
        public double TimeWorked { get; set; }
        public double regular_payrate { get; set; }
        public double overtime_payrate { get; set; }
        /// <summary>
        /// Regular, monthly, hourly and overtime figures are separate fields; nothing in this class
        /// derives pay from rate and hours.
        /// </summary>
        public double regular_pay { get; set; }
        public double monthly_salary { get; set; }
        public double hourly_payrate { get; set; }
        public double overtime_pay { get; set; }
        /// <summary>
        /// Previous-payroll overtime and standby amounts and hours are kept apart from this
        /// period's overtime fields.
        /// </summary>
        public double previous_payroll_overtime_pay { get; set; }
        public double previous_payroll_standby_pay { get; set; }
        public double previous_payroll_overtime_hours { get; set; }
        public double previous_payroll_standby_hours { get; set; }

        /// <summary>
        /// Payment and total_payment are separate fields, so a total is not computed here from its
        /// parts.
        /// </summary>
        public double Payment { get; set; }
        public double allowance { get; set; }
        public double time_off_pay { get; set; }
        public double bonus_adj { get; set; }
        /// <summary>
        /// Bonus and reimbursement each pair an amount with a free-text note.
        /// </summary>
        public string bonus_adj_notes { get; set; }
        public string payroll_type { get; set; }
        public double total_payment { get; set; }
        public double reimbursements_amount { get; set; }
        public string reimbursements_notes { get; set; }
        public int UserId { get; set; }
        
        public string payroll_period { get; set; }
        public double regular_hours { get; set; }
        public double last_week_overtime_hours { get; set; }
        public double fixed_user_regular_overtime { get; set; }
        public double overtime_hours { get; set; }
        /// <summary>
        /// Leave buckets are each separate hour or day fields, with timeoff_hours as its own value
        /// rather than their sum.
        /// </summary>
        public double pst_leaves { get; set; }
        public double pvt_leaves { get; set; }

        public double maternity_leaves { get; set; }
        public double paternity_leaves { get; set; }
        public double marriage_leaves { get; set; }
        public double exempt_leaves { get; set; }
        public double holiday_hrs { get; set; }
        public double partial_hrs { get; set; }
        public double absent_hrs { get; set; }
        public double unpaid_leaves_hrs { get; set; }
        public double timeoff_hours { get; set; }

        public string user_category { get; set; }
        public string payroll_currency { get; set; }
        public double payperiod_working_hours { get; set; }
        /// <summary>
        /// Nullable, so a row that was never voided can hold null rather than false.
        /// </summary>
        public bool? is_voided { get; set; }
        public string void_reason { get; set; }
        public string reminder_notes { get; set; }

        public int? pending_requests_count { get; set; }
        public string user_type { get; set; }
        public string department_names { get; set; }

    }

    /// <summary>
    /// Wraps a list of week ranges, each with a start and end date.
    /// </summary>
    public class WeekSplit
    {
        public List<WeekDTO> WeekSplits { get; set; }
    }
    
    public class WeekDTO
    {
        public DateTime WeekStart { get; set; }
        public DateTime WeekEnd { get; set; }
    }
    /// <summary>
    /// Draft edit for one user. Dates and amounts are nullable, so each can be left out of the
    /// input.
    /// </summary>
    public class PayrollDraftModel
    {
        public int user_id { get; set; }
        public DateTime? start_date { get; set; }
        public DateTime? end_date { get; set; }
        public double? bonus_adjust { get; set; }
        public string adjust_note { get; set; }
        public double? reimbursement_amount { get; set; }
        public string reimbursement_note { get; set; }
    }
}
