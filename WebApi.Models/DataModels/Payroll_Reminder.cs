/*
 * Stores a dated note against one user by user_id, used as a payroll reminder.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using WebApi.Models;
namespace WebApi.Models.DataModels
{
    public class Payroll_Reminder : BaseEntity
    {
        public int user_id { get; set; }
        public DateTime date { get; set; }
        public string notes { get; set; }
    }
}
