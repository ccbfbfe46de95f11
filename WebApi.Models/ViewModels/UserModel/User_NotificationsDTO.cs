/*
 * Notification preferences for a user: a flow id, an expiry in days, one boolean switch per alert
 * kind, and a threshold in minutes.
 */
using System.ComponentModel.DataAnnotations;

namespace WebApi.Models.ViewModels.UserModel
{
    public class User_NotificationsDTO
    {
        public int notifications_flow_id { get; set; }
        /// <summary>
        /// Defaults to 90 when omitted, while the bool switches default to false and the other ints
        /// to 0.
        /// </summary>
        public int notification_expires_in_days { get; set; } = 90;
        public bool enable_monitoring_app_not_using { get; set; }
        public bool enable_idle_time { get; set; }
        public bool enable_time_off { get; set; }
        public bool enable_break_exceed { get; set; }
        public bool enable_no_break { get; set; }
        public bool enable_late_comming { get; set; }
        public bool enable_holiday { get; set; }
        public bool enable_task_delete { get; set; }
        public int monitoring_app_notify_after_min { get; set; }
    }
}
