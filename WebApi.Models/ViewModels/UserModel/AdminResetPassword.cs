/*
 * Request body with the target user id, a reset type string and a password.
 */
namespace WebApi.Models.ViewModels.UserModel
{
    public class AdminResetPassword
    {
        public int user_id { get; set; }
        public string resetType { get; set; }
        public string password { get; set; }
    }
}
