/*
 * Bulk security request for the listed user ids; the MFA flag and reset fields arrive as strings,
 * not bools.
 */
using System.Collections.Generic;

namespace WebApi.Models.ViewModels.UserModel
{

    public class SecuritySettingsParams
    {
        public string is_mfa_enabled { get; set; }
        public string is_reset { get; set; }
        public string reset_type { get; set; }
        public string temp_password { get; set; }
        public List<int> userIds { get; set; }
    }
}
