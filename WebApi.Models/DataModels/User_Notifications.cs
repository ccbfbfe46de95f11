/*
 * Maps two tables. User_Notifications holds a notification for one user with dashboard, read and
 * email flags, and User_Notifications_Settings holds, per user, switches for each notification
 * kind plus timing values. Get_Notifications_DTO is a flat read shape with user name, type,
 * subject, description, generated_by and date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    [Table("User_Notifications")]
    public class User_Notifications : BaseEntity
    {
        [Key]
        public int notification_id { get; set; }
        public int user_id { get; set; }
        /// <summary>
        /// Defaults to true, so a new notification shows on the dashboard unless this is turned
        /// off; email_processed_on stays null until it is set.
        /// </summary>
        public bool send_on_dashboard { get; set; }=true;
        public bool is_read { get; set; }
        public bool send_on_email { get; set; }
        public DateTime? email_processed_on { get; set; }
    }
    
    [Table("User_Notifications_Settings")]
    public class User_Notifications_Settings: BaseEntity
    {
        /// <summary>
        /// user_id is the key here, so the table can hold at most one settings row per user.
        /// </summary>
        [Key]
        public int user_id { get; set; }
        public int notifications_flow_id { get; set; }
        public bool enable_monitoring_app_not_using { get; set; }
        public bool enable_idle_time { get; set; }
        public bool enable_time_off { get; set; }
        public bool enable_break_exceed { get; set; }
        public bool enable_no_break { get; set; }
        public bool enable_late_comming { get; set; }
        public bool enable_holiday { get; set; }
        public bool enable_task_delete { get; set; }
        public int monitoring_app_notify_after_min { get; set; }
        public int notification_expires_in_days { get; set; } = 90;
    }
        public class Get_Notifications_DTO
        {
            public int id { get; set; }
            public string user_name { get; set; }
            public string type { get; set; }
            /// <summary>
            /// is_read is a nullable int here, not the bool used on User_Notifications, so readers
            /// map it themselves.
            /// </summary>
            public int? is_read { get; set; }
            public string subject { get; set; }
            public string description { get; set; }
            public string generated_by { get; set; }
            public DateTime? date { get; set; }
        }
}
