/*
 * Gathers one user's profile: identity, position, department and location names, contact and
 * emergency-contact details, and ext and Content strings. user_doj and user_dob are nullable ints
 * rather than DateTime values. The [EmailAddress] attribute lets data-annotation validation reject
 * a personal_email that is not in email form.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    public class UserProfile
    {
        public string user_name { get; set; }
        public string departments { get; set; }
        public string location { get; set; }
        public int user_id { get; set; }
        public string personal_full_name { get; set; }
        public string user_position { get; set; }
        [EmailAddress]
        public string personal_email { get; set; }
        public int? user_doj { get; set; }
        public string user_gender { get; set; }
        public string user_type { get; set; }
        public string personal_phone_number { get; set; }
        public int? user_dob { get; set; }
        public string personal_address { get; set; }
        public string emergency_contact_full_name { get; set; }
        public string emergency_contact_phone_number { get; set; }
        public string emergency_contact_relationship { get; set; }
        public string emergency_contact_address { get; set; }
        public string ext { get; set; }
        public string Content { get; set; }
    }
}
