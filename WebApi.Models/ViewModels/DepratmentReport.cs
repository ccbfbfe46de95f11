/*
 * Report row pairing a department name with a user name and role name.
 */
namespace WebApi.Models.ViewModels
{
    public class DepratmentReport
    {
        public string department_name { get; set; }
        public string user_name { get; set; }
        public string role_name { get; set; }


    }
}
