/*
 * Maps the task table, keyed by an int task_id. Every other id (user_id, project_id, dep_id,
 * location_id and company_id) is a string, as are start_time and duration, so comparing these with
 * int ids elsewhere needs a conversion. last_used_time is the only date and is nullable;
 * is_deleted and is_pinned start false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    [Table("task")]
    public class ProjectTasks
    {
        [Key]
        public int task_id { get; set; }
        public string user_id { get; set; }
        public string task_name { get; set; }
        public string task_detail { get; set; }
        public string project_id { get; set; }
        public string assign_at { get; set; }
        public string status { get; set; }
        public string dep_id { get; set; }
        public string location_id { get; set; }
        public string company_id { get; set; }
        public string start_time { get; set; }
        public string duration { get; set; }
        public DateTime? last_used_time { get; set; }
        public bool is_deleted { get; set; }
        public bool is_pinned { get; set; }
    }
}
