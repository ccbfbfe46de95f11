/*
 * A company row, keyed by company_id, that points at its Timezone through timezone_id.
 */
using System.ComponentModel.DataAnnotations;

namespace WebApi.Models.DataModels
{
    public class Company
    {
        [Key]
        public int company_id { get; set; }
        public int timezone_id { get; set; }
    }
}
