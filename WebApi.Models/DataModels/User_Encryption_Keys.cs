/*
 * Maps the User_Encryption_Keys table, storing one key string against a user_id.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
        [Table("User_Encryption_Keys")]
        public class User_Encryption_Keys: BaseEntity
        {
            public int user_id { get; set; }
            public string key { get; set; }
        }
}
