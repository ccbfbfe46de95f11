/*
 * Holds one question of an evaluation template: the int evaluation_template_id ties it to a
 * template, and section_id optionally groups it. Marks, default value and the skip flag are
 * nullable and can be left unset.
 */
namespace WebApi.Models.DataModels
{
    public class Evaluation_Templates_Questions: BaseEntity
    {
        public int evaluation_template_id { get; set; }
        public string question { get; set; }
        public string type { get; set; }
        public string text_value { get; set; }
        public string description { get; set; }
        public int? total_marks { get; set; }
        public int? default_value { get; set; }
        public string placeholder { get; set; }
        public bool? is_skipable { get; set; }
        public int? section_id { get; set; }
        public string title { get; set; }
    }
}
