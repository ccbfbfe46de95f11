/*
 * User monitoring settings and their change log. The settings row holds screenshot and
 * idle-tracking switches and intervals as ints, allowed MAC addresses and IPs as strings, notes,
 * and an app-mandatory flag. The log entry extends BaseEntity, so it has a key, tenant and audit
 * fields. It stores each setting twice, as old and new values.
 */
using System;

namespace WebApi.Models.ViewModels
{
    public class User_Montoring_Settings
    {
        public int user_id { get; set; }
        public string user_name { get; set; }
        /// <summary>
        /// Switches are ints, not bools, so the meaning of each value is not fixed by this class.
        /// </summary>
        public int screen_shot_active { get; set; }
        public int mouse_kb_idle_active { get; set; }
        public int mouse_kb_idle_interval { get; set; }
        public int screen_shot_interval { get; set; }
        /// <summary>
        /// Allowed MAC addresses and IPs are single strings; any splitting into separate entries is
        /// not done here.
        /// </summary>
        public string allowed_mac_addresses { get; set; }
        public string allowed_ips { get; set; }
        public string notes { get; set; }
        /// <summary>
        /// Nullable but defaults to false, so it is null only when set to null explicitly.
        /// </summary>
        public bool? is_app_mandatory { get; set; } = false;
    }

    /// <summary>
    /// Log of one settings change: the old_ and new_ field pairs cover the same six settings plus
    /// the app-mandatory flag.
    /// </summary>
    public class Log_User_Monitoring_Settings_Update : BaseEntity
    {
        public int user_id { get; set; }
        public string user_name { get; set; }
        public int old_screen_shot_active { get; set; }
        public int old_screen_shot_interval { get; set; }
        public int old_mouse_kb_idle_active { get; set; }
        public int old_mouse_kb_idle_interval { get; set; }
        /// <summary>
        /// Old and new address strings default to empty rather than null.
        /// </summary>
        public string old_allowed_mac_addresses { get; set; } = string.Empty;
        public string old_allowed_ips { get; set; } = string.Empty;
        public bool? old_is_app_mandatory { get; set; } = false;

        public int new_screen_shot_active { get; set; }
        public int new_mouse_kb_idle_active { get; set; }
        public int new_mouse_kb_idle_interval { get; set; }
        public int new_screen_shot_interval { get; set; }
        public string new_allowed_mac_addresses { get; set; } = string.Empty;
        public string new_allowed_ips { get; set; } = string.Empty;
        public bool? new_is_app_mandatory { get; set; } = false;

        public string notes { get; set; }
        /// <summary>
        /// Defaults to the local server time when the object is built, not the time it is saved.
        /// </summary>
        public DateTime date { get; set; } = DateTime.Now;
    }
}
