/*
 * Pending overtime request row, with the same requester, date, status, approval and per-row total
 * count fields as the flex-time row.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using WebApi.Models.DataModels;

namespace WebApi.Models.ViewModels
{
    public class OverTime_PendingAtManagement_Data
    {
        public int id { get; set; }
        public int user_id { get; set; }
        public string user_name { get; set; }
        public string role { get; set; }
        public string position { get; set; }
        public DateTime? created_date { get; set; }
        public DateTime date { get; set; }
        /// <summary>
        /// Duration is an int, with no type, makeup or flex type fields as in the flex-time row.
        /// </summary>
        public int duration { get; set; }
        public string reason { get; set; }
        public string status { get; set; }
        public bool is_approved { get; set; }
        /// <summary>
        /// The total count repeats on every row, as in the flex-time row.
        /// </summary>
        public int totlrecord { get; set; }
    }
}
