/*
 * Request bodies for edit-time and time-off requests; DataMapper maps them into Edit_Time_Request
 * and Time_Off_Request rows.
 */
using System;

namespace WebApi.Models.ViewModels.TimeRequest
{
    /// <summary>
    /// There is no date field here; the mapped row takes its date from start_time.
    /// </summary>
    public class EditTimeDTO
    {
        public DateTime start_time { get; set; }
        public DateTime end_time { get; set; }
        public int project_id { get; set; }
        public int task_id { get; set; }
        public string reason { get; set; }
        public string type { get; set; }
        public int? edit_time_category_parent_id { get; set; }
        public int? edit_time_category_child_id { get; set; }
    }

    public class TimeOffDTO
    {
        /// <summary>
        /// BindTimeOffRequestData copies this onto the row's id.
        /// </summary>
        public int id { get; set; }
        public bool is_paid { get; set; }
        public string time_off_type { get; set; }
        public DateTime start_date { get; set; }
        public DateTime end_date { get; set; }
        public string reason { get; set; }
        public string type { get; set; }
    }
}
