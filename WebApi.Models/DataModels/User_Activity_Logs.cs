/*
 * Maps the User_Activity_Logs table; each row records a controller, a method, an action, an
 * optional entity_id and notes.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    [Table("User_Activity_Logs")]
    public class User_Activity_Logs : BaseEntity
    {
        public string controller { get; set; }
        public string method { get; set; }
        public string action { get; set; }
        public int? entity_id { get; set; }
        public string notes { get; set; }
    }
}
