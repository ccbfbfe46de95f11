/*
 * Maps the project table keyed by project_id. project_date, project_status and the location and
 * department keys are strings, while company_id and created_by are ints and is_deleted is a plain
 * flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    [Table("project")]
    public class Project
    {
        [Key]
        public int project_id { get; set; }
        public string project_title { get; set; }
        public string project_detail { get; set; }
        public string project_date { get; set; }
        public int company_id { get; set; }
        public string location_key { get; set; }
        public string department_key { get; set; }
        public string project_status { get; set; }
        public int created_by { get; set; }
        public bool is_deleted { get; set; }
    }
}
