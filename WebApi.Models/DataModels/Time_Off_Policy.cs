/*
 * Defines a time-off policy for one time-off type, along with a DTO that pairs a policy with its
 * assigned locations and departments as strings. It also defines Department_Policy, which links a
 * department to a policy the same way Location_Policy links a location.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using WebApi.Models;
namespace WebApi.Models.DataModels
{
    public class Time_Off_Policy : BaseEntity
    {

        public int time_off_type_id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public bool is_allowed { get; set; }
        public double advance_notice_hrs { get; set; }
        public bool special_concession_allowed { get; set; }
        public bool department_multiple_user_can_apply { get; set; }
        /// <summary>
        /// A double, so the limit can hold a fractional percentage;
        /// department_restrict_or_alert_on_limit is a free string, not an enum.
        /// </summary>
        public double department_maximum_time_off_percentage { get; set; }
        public string department_restrict_or_alert_on_limit { get; set; }

    }

    public class Time_Off_Policy_DTO
    {
        public Time_Off_Policy policy { get; set; }
        public string assigned_locations { get; set; }
        public string assigned_departments { get; set; }
    }

    public class Department_Policy: BaseEntity
    {
        public int department_id { get; set; }
        public string policy_type { get; set; }
        public int policy_id { get; set; }
    }
}
