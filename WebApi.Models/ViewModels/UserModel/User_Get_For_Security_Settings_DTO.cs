/*
 * Row shape for security settings listings; the nullable date and MFA flag can stay null for users
 * with neither recorded.
 */
using System;

namespace WebApi.Models.ViewModels.UserModel
{
    public class User_Get_For_Security_Settings_DTO
    {
        public int user_id { get; set; }
        public string user_name { get; set; }
        public string user_email { get; set; }
        public string user_position { get; set; }
        public DateTime? last_password_update_date { get; set; }
        public bool? email_mfa_enabled { get; set; }
    }
}
