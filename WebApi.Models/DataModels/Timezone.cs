/*
 * Maps the timezone table keyed by timezone_id, giving each entry a name, an offset and a value,
 * all strings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    [Table("timezone")]
    public class Timezone
    {
        [Key]
        public int timezone_id { get; set; }
        public string timezone_name { get; set; }
        public string timezone_offset { get; set; }
        public string timezone_value { get; set; }
    }
}
