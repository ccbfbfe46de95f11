/*
 * Holds a user's pending bonus adjustment and reimbursement, each with a note, over an optional
 * range from start_date to end_date; both amounts and both dates are nullable.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    public class Payroll_Draft: BaseEntity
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
