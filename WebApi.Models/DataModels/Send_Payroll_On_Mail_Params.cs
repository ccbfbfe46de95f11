/*
 * Names the user, the file name and the string file content for mailing a payroll file.
 */
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    public class Send_Payroll_On_Mail_Params
    {
        public int user_id { get; set; }
        public string file_name { get; set; }
        public string file { get; set; }
    }
}
