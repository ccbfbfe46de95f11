/*
 * Maps the report_schedule table, with one row per schID for a user, location and report, where
 * weekly_day defaults to "Monday". Two static classes of string constants for access levels and
 * report types sit alongside it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using WebApi.Models;
namespace WebApi.Models.DataModels
{
    [Table("report_schedule")]
    public class ReportSchedule
    {
        [Key]
        public int schID { get; set; }
        public int company_id { get; set; }
        public int location { get; set; }
        public int user_id { get; set; }
        public string user_ac_level { get; set; }
        public string email { get; set; }
        public string report_type { get; set; }
        public string custom_days { get; set; }
        public string report_time { get; set; }
        public string report_format { get; set; }
        public int report_id { get; set; }
        public string filters { get; set; }
        public string weekly_day { get; set; } = "Monday";
    }
    
    /// <summary>
    /// These values are lower-case, so a comparison against them is case-sensitive unless the
    /// caller ignores case.
    /// </summary>
    public static class UserAccessLevel {
        public static string OWNER = "owner";
        public static string ADMIN = "admin";
        public static string GM = "gm";
        public static string MANAGER ="manager";
        public static string USER = "user";
    }

    /// <summary>
    /// Unlike the lower-case access levels, these names are capitalised: "Daily", "Weekly" and
    /// "Custom".
    /// </summary>
    public static class ReportType {
        public static string DAILY = "Daily";
        public static string WEEKLY = "Weekly";
        public static string CUSTOM = "Custom";
    }
}
