/*
 * Carries one count per notification category: late, edit, flex time, time off, overtime,
 * evaluations and other. Each count is a double, so it reads as 0 when no value is set.
 */
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
     public class GetAllNotificationsCount
    {
        public double late_time_count { get; set; }
        public double edit_time_count { get; set; }
        public double flex_time_count { get; set; }
        public double time_off_count { get; set; }
        public double over_time_count { get; set; }
        public double evaluations_count { get; set; }
        public double other_count { get; set; }
    }
}
