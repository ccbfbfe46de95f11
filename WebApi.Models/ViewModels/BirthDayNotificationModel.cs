/*
 * Holds a birthday notification: a stored count plus a list of users, each reduced to a name and
 * photo; the count is set on its own, not derived from the list.
 */
using System.Collections.Generic;

namespace WebApi.Models.ViewModels
{
    public class BirthDayNotificationModel
    {
        public int total_counts { get; set; }
        public List<UsersBirthdayList> users { get; set; }
    }

    public class UsersBirthdayList
    {
        public string user_name { get; set; }
        public string user_photo { get; set; }
    }
}
