/*
 * A per-user, per-date payroll listing row that combines integer counts for Full, Holiday,
 * PartialAbsent, Late and Absent with paid state, identity, payroll settings, worked minutes and
 * adjustments. bonus_adj and reimbursements_amount are float while allowance and bonus are double,
 * and user_doj is a nullable int rather than a DateTime. Converting between this row and the other
 * payroll rows therefore changes types.
 */
using System;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    public class Payroll_Listing
    {
        public int Full { get; set; }
        public int Holiday { get; set; }
        public int PartialAbsent { get; set; }
        public int Late { get; set; }
        public int Absent { get; set; }
        public bool is_paid { get; set; }
        public int user_id { get; set; }
        public DateTime date { get; set; }
        public string user_name { get; set; }
        public string role { get; set; }
        public string user_position { get; set; }
        public string payroll_period { get; set; }
        public string payroll_rate { get; set; }
        public string payroll_type { get; set; }
        public double total_worked_min { get; set; }
        public double allowance { get; set; }
        public double bonus { get; set; }
        public int? user_doj { get; set; }
        public int user_probation { get; set; }
        public string user_location { get; set; }
        public float bonus_adj { get; set; }
        public string bonus_adj_notes { get; set; }
        public float reimbursements_amount { get; set; }
        public string reimbursements_notes { get; set; }
    }
}
