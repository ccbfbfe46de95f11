/*
 * Row shape for a user list: identity, contact, location, department names joined into one string,
 * photo reference, status code and deactivation details.
 */
using System;

namespace WebApi.Models.ViewModels.UserModel
{
    public class UserListing_DTO
    {
        public int user_id { get; set; }
        public string user_name { get; set; }
        public string user_position { get; set; }
        public string user_email { get; set; }
        public string location_name { get; set; }
        public string department_names { get; set; }
        public string user_photo { get; set; }
        /// <summary>
        /// Null unless set; the explicit initializer matches the default for a nullable DateTime.
        /// </summary>
        public DateTime? inactive_date { get; set; } = null;
        public int status { get; set; }
        public string deactivate_reason { get; set; }
        public string personal_phone_number { get; set; }
    }
}
