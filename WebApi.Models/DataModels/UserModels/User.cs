/*
 * Holds the user-side entities and the caller context: employees, roles, per-feature role rights,
 * custom entities for roles and user-to-department links. They join only through plain int
 * columns, with no navigation properties. User.role_id and the other role_id columns refer to
 * Role.id, and Role_Permissions.permission_id holds a Permissions value. Each *_workflow_id on
 * User names the Approval_Workflow used for that kind of request. ActiveUser has no DbSet in
 * ApplicationDbContext; helpers receive it to learn the tenant and the acting user.
 */
using System.ComponentModel.DataAnnotations;

namespace WebApi.Models.DataModels.UserModels
{
    /// <summary>
    /// Employee row; dates are unix times and leave balances are strings.
    /// </summary>
    public class User
    {
        /// <summary>
        /// [Key] is needed because EF Core's convention does not pick up user_id. The value is
        /// generated on save, so callers read it only after SaveChanges.
        /// </summary>
        [Key]
        public int user_id { get; set; }
        public string user_name { get; set; }
        public string user_email { get; set; }
        /// <summary>
        /// Editing through BindUserPersonalInfoPUT with an empty password leaves this value
        /// unchanged, as the tests check.
        /// </summary>
        public string user_password { get; set; }
        public int role_id { get; set; }
        public string user_position { get; set; }
        public string user_location { get; set; }
        /// <summary>
        /// Free text. The workflow settings page stores a comma list such as "1,4" here, while
        /// User_Departments holds one row per department.
        /// </summary>
        public string user_department { get; set; }
        public string user_category { get; set; }
        public string user_type { get; set; }
        public string user_gender { get; set; }
        /// <summary>
        /// Unix seconds. For example, a joining date of 2024-01-15 becomes 1705276800, which is
        /// that day's midnight UTC.
        /// </summary>
        public int? user_dob { get; set; }
        public int? user_doj { get; set; }
        public int user_probation { get; set; }
        public int eva_after_probation { get; set; }
        public int eva_yearly { get; set; }
        public string recurrent_eve { get; set; }
        public string user_address { get; set; }
        public string user_emergency_info { get; set; }
        public string cell_num { get; set; }
        public int screen_shot_active { get; set; }
        public int screen_shot_interval { get; set; }
        public int mouse_kb_idle_active { get; set; }
        public int mouse_kb_idle_interval { get; set; }
        public bool? is_app_mandatory { get; set; }
        public string allowed_mac_addresses { get; set; }
        public string allowed_ips { get; set; }
        /// <summary>
        /// When a user is created, this is set from the request's
        /// user_available_paid_leave_balance, not from user_paid_leave_balance.
        /// </summary>
        public string user_paid_leave_balance { get; set; }
        public string user_sick_leave_balance { get; set; }
        public string personal_full_name { get; set; }
        public string personal_phone_number { get; set; }
        public string personal_email { get; set; }
        public string personal_address { get; set; }
        public string emergency_contact_full_name { get; set; }
        public string emergency_contact_phone_number { get; set; }
        public string emergency_contact_address { get; set; }
        public string emergency_contact_relationship { get; set; }
        public string company_phone_number { get; set; }
        public string company_phone_extention { get; set; }
        public string company_email { get; set; }
        public int? edit_time_request_workflow_id { get; set; }
        public int? time_off_request_workflow_id { get; set; }
        public int? flex_time_request_workflow_id { get; set; }
        public int? over_time_request_workflow_id { get; set; }
        public int? evaluation_workflow_id { get; set; }
    }

    /// <summary>
    /// The signed-in user that the caller hands in; company_key is the tenant.
    /// </summary>
    public class ActiveUser
    {
        public int company_key { get; set; }
        public int user_id { get; set; }
    }

    /// <summary>
    /// A smaller precedence ranks higher.
    /// </summary>
    public class Role : BaseEntity
    {
        public int precedence { get; set; }
    }

    /// <summary>
    /// Rights of a role on one feature; access_level is "All", "Location", "Department" or "Custom".
    /// </summary>
    public class Role_Permissions : BaseEntity
    {
        public int role_id { get; set; }
        public int permission_id { get; set; }
        public bool create { get; set; }
        public bool read { get; set; }
        public bool delete { get; set; }
        public bool update { get; set; }
        public string access_level { get; set; }
    }

    /// <summary>
    /// Department or location id that a role with the "Custom" access level may see.
    /// </summary>
    public class Role_Custom_Permissions : BaseEntity
    {
        public int role_id { get; set; }
        public int entity { get; set; }
    }

    public class User_Departments : BaseEntity
    {
        public int uid { get; set; }
        public int depid { get; set; }
    }
}
