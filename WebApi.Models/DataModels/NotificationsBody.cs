/*
 * A notifications body that combines filters (locations, departments, users and user_status, each
 * one string), paging through pageNo and pageSize, and a notification's optional date, type,
 * subject and description.
 */
using System;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    public class NotificationsBody
    {
        public string locations { get; set; }
        public string departments { get; set; }
        public string users { get; set; }
        public string user_status { get; set; }
        public int pageNo { get; set; }
        public int pageSize { get; set; }
        public DateTime? date { get; set; }
        public string type { get; set; }
        public string subject { get; set; }
        public string description { get; set; }
    }
}
