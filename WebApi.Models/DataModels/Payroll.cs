/*
 * Maps the payroll table, with one row per payroll_id for a user within a company. A new instance
 * defaults to a "Weekly", "Per Hour", "enabled" payroll. payroll_rate is a string while
 * total_salary is a double, and payroll_allownce holds a whole int.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    [Table("payroll")]
    public class Payroll
    {
        [Key]
        public int payroll_id { get; set; }
        public int user_id { get; set; }
        public int company_id { get; set; }
        public string payroll_period { get; set; } = "Weekly";
        public string payroll_type { get; set; } = "Per Hour";
        public string payroll_currency { get; set; }
        public double total_salary { get; set; }
        public string payroll_status { get; set; } = "enabled";
        public string payroll_rate { get; set; }
        public int payroll_allownce { get; set; }
    }
}
