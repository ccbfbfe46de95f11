/*
 * Maps the pay_period_setting table keyed by pp_id, with one setting per pay period kind; the
 * monthly one is an int while weekly, biweekly and twice-monthly are strings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    [Table("pay_period_setting")]
    public class Pay_Period_Setting
    {
        [Key]
        public int pp_id { get; set; }
        public string pay_period_weekly { get; set; }
        public string pay_period_biweekly { get; set; }
        public int pay_period_monthly { get; set; }
        public string pay_period_twicemonthly { get; set; }
    }
}
