/*
 * Quick filter request with three [Required] strings, so null or empty values fail model
 * validation.
 */
using System.ComponentModel.DataAnnotations;

namespace WebApi.Models.ViewModels
{
    public class QuickFilterDTO
    {
        [Required]
        public string name { get; set; }
        [Required]
        public string feature { get; set; }
        [Required]
        public string children { get; set; }
    }

}
