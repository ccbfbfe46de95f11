/*
 * Holds two tracked entities. Checkin is a timed span of work on a task and carries its own
 * payroll settings. Attendance is one dated status, with a reason, for a user.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace WebApi.Models.DataModels
{
    /// <summary>
    /// Time worked on a task; checkin_end stays null while the checkin runs.
    /// </summary>
    public class Checkin
    {
        /// <summary>
        /// EF Core would not pick checkin_id as the key by convention, so [Key] names it; the
        /// database generates the value on insert.
        /// </summary>
        [Key]
        public int checkin_id { get; set; }
        public DateTime checkin_start { get; set; }
        public DateTime? checkin_end { get; set; }
        public int user_id { get; set; }
        public int task_id { get; set; }
        public int entity_id { get; set; }
        public int checkin_type { get; set; }
        public string adjustmentNotes { get; set; }
        public bool checkin_manual { get; set; }
        public bool checkin_paid { get; set; }
        public bool break_bit { get; set; }
        public string payroll_period { get; set; }
        public string payroll_type { get; set; }
        public string payroll_status { get; set; }
        public float? payroll_rate { get; set; }
    }

    public class Attendance : BaseEntity
    {
        public int user_id { get; set; }
        public DateTime date { get; set; }
        public string status { get; set; }
        public string reason { get; set; }
    }
}
