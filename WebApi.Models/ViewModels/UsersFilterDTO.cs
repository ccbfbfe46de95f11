/*
 * Filter input requiring both a user id and a user name, each as a string.
 */
using System.ComponentModel.DataAnnotations;

namespace WebApi.Models.ViewModels
{
    public class UsersFilterDTO
    {
        [Required]
        public string user_id { get; set; }
        [Required]
        public string user_name { get; set; }
    }
}
