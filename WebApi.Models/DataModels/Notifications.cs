/*
 * Maps the Notifications table; each row holds a subject, a description, a type and an optional
 * date, with the [Key] attribute placed on description.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    [Table("Notifications")]
    public class Notifications: BaseEntity
    {
        [Key]
        public string description { get; set; }
        public string subject { get; set; }
        public DateTime? date { get; set; }
        public string type { get; set; }
    }
}
