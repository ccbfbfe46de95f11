/*
 * Records one change to a user's payroll settings as old_ and new_ pairs for total salary, rate,
 * currency, status, period, allowance and type, stamped with a date, the user_id and notes. Every
 * compared value is kept as a string, so salaries and rates are stored as text on both sides,
 * whatever their type in the payroll row.
 */
using System;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    public class Log_Payroll_Update : BaseEntity
    {
        public string old_total_salary { get; set; }
        public string old_payroll_rate { get; set; }
        public string old_payroll_currency { get; set; }
        public string old_payroll_status { get; set; }
        public string old_payroll_period { get; set; }
        public string old_payroll_allownce { get; set; }
        public string old_payroll_type { get; set; }
        public string new_total_salary { get; set; }
        public string new_payroll_rate { get; set; }
        public string new_payroll_currency { get; set; }
        public string new_payroll_status { get; set; }
        public string new_payroll_period { get; set; }
        public string new_payroll_allownce { get; set; }
        public string new_payroll_type { get; set; }
        public DateTime date { get; set; }
        public int user_id { get; set; }
        public string notes { get; set; }
    }
}
