/*
 * Flat payroll row for one user and company, holding salary, rate and allowance as strings rather
 * than numbers, plus notes and a date.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace WebApi.Models.ViewModels
{
    public class User_PayRoll_Data
    {
        public string user_name { get; set; }
        public int payroll_id { get; set; }
        public int user_id { get; set; }
        public int company_id { get; set; }
        public string payroll_period { get; set; }
        public string payroll_type { get; set; }
        public string payroll_currency { get; set; }
        public string total_salary { get; set; }
        public string payroll_rate { get; set; }
        public string payroll_allownce { get; set; }
        public string payroll_status { get; set; }
        public string notes { get; set; }
        public string user_category { get; set; }

        public DateTime date { get; set; }
        /// <summary>
        /// A plain bool, false unless the caller sets it.
        /// </summary>
        public bool update_current_record { get; set; }
    }
}
