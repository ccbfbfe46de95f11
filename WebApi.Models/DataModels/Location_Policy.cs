/*
 * Links a location to one policy through location_id, a policy_type string and policy_id.
 */
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    public class Location_Policy : BaseEntity
    {
        public int location_id { get; set; }
        public string policy_type { get; set; }
        public int policy_id { get; set; }
    }
}
