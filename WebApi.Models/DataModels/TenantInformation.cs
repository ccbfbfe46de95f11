/*
 * Holds a tenant id, a user id and a timezone, all as strings.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    public class TenantInformation
    {
        public string TenantId { get; set; }
        public string UserId {get;set;}
        public string Timezone { get; set; }
    }
}
