/*
 * Holds a request for editing a user's basic info, assigned request workflows and evaluation
 * settings, plus notes. It also holds a log entity that stores each of those fields as an _old and
 * _new pair in the Log_WorkFlowSetting table. The log mirrors the request field for field except
 * email, which it does not keep. It also holds a schedule update request with defaults for type
 * and daily limit.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace WebApi.Models.ViewModels.UserModel
{
    public class WorkFlowSetting_DTO
    {
        public WorkFlowSetting_BasicInfo basicInfo { get; set; }
        public WorkFlowSetting_WorkFlow workFlow { get; set; }
        public WorkFlowSetting_Evaluation evaluation { get; set; }
        public string notes { get; set; }
    }

    public class WorkFlowSetting_BasicInfo
    {
        /// <summary>
        /// Each [Required] string rejects null or empty text, while [Required] on the int fields
        /// below never fails.
        /// </summary>
        [Required]
        public string user_name { get; set; }

        [Required]
        [DataType(DataType.EmailAddress)]
        public string email { get; set; }

        [Required]
        public int role_id { get; set; }

        [Required]
        public string user_position { get; set; }

        public string user_location { get; set; }

        /// <summary>
        /// user_departments is one string here, while User_PersonalInfoDTO sends departments as a
        /// List&lt;int&gt;.
        /// </summary>
        public string user_departments { get; set; }

        public string user_category { get; set; }

        [Required]
        public string user_type { get; set; }

        /// <summary>
        /// date_of_joining is an int here, not a DateTime as in User_PersonalInfoDTO, and a missing
        /// value arrives as 0 and passes [Required].
        /// </summary>
        [Required]
        public int date_of_joining { get; set; }
    }

    public class WorkFlowSetting_WorkFlow
    {
        /// <summary>
        /// The workflow ids default to 0 when omitted.
        /// </summary>
        public int edit_time_request_workflow_id { get; set; }

        public int time_off_request_workflow_id { get; set; }

        public int flex_time_request_workflow_id { get; set; }

        public int over_time_request_workflow_id { get; set; }

        public int evaluation_workflow_id { get; set; }
    }

    public class WorkFlowSetting_Evaluation
    {
        /// <summary>
        /// user_probation and eva_after_probation are ints, while recurrent_eve is a free string.
        /// </summary>
        public int eva_after_probation { get; set; }

        public string recurrent_eve { get; set; }

        public int user_probation { get; set; }
    }

    /// <summary>
    /// [Table] maps this entity to the Log_WorkFlowSetting table; each row pairs the previous and
    /// new value of every workflow setting.
    /// </summary>
    [Table("Log_WorkFlowSetting")]
    public class Log_WorkFlowSetting : BaseEntity
    {
        /// <summary>
        /// Defaults to DateTime.Now, the local time when the object is built, so a row given no
        /// date records its creation moment.
        /// </summary>
        public DateTime date { get; set; } = DateTime.Now;

        //old
        public string user_name_old { get; set; }

        [Required]
        public int role_id_old { get; set; }

        [Required]
        public string user_position_old { get; set; }

        public string user_location_old { get; set; }

        public string user_departments_old { get; set; }

        public string user_category_old { get; set; }

        [Required]
        public string user_type_old { get; set; }

        /// <summary>
        /// [Required] on this nullable int does reject null, unlike on the plain ints around it.
        /// </summary>
        [Required]
        public int? date_of_joining_old { get; set; }

        /// <summary>
        /// The _old workflow ids are nullable, so a user with no earlier workflow can log null; the
        /// _new ids are plain ints that default to 0.
        /// </summary>
        public int? edit_time_request_workflow_id_old { get; set; }

        public int? time_off_request_workflow_id_old { get; set; }

        public int? flex_time_request_workflow_id_old { get; set; }

        public int? over_time_request_workflow_id_old { get; set; }

        public int? evaluation_workflow_id_old { get; set; }

        public int eva_after_probation_old { get; set; }

        public string recurrent_eve_old { get; set; }

        public int user_probation_old { get; set; }

        //new
        public string user_name_new { get; set; }

        [Required]
        public int role_id_new { get; set; }

        [Required]
        public string user_position_new { get; set; }

        public string user_location_new { get; set; }

        public string user_departments_new { get; set; }

        public string user_category_new { get; set; }

        [Required]
        public string user_type_new { get; set; }

        /// <summary>
        /// The _new joining date is a non-nullable int, so [Required] never rejects it.
        /// </summary>
        [Required]
        public int date_of_joining_new { get; set; }

        public int edit_time_request_workflow_id_new { get; set; }

        public int time_off_request_workflow_id_new { get; set; }

        public int flex_time_request_workflow_id_new { get; set; }

        public int over_time_request_workflow_id_new { get; set; }

        public int evaluation_workflow_id_new { get; set; }

        public int eva_after_probation_new { get; set; }

        public string recurrent_eve_new { get; set; }

        public int user_probation_new { get; set; }

        public string notes { get; set; }
    }

    /// <summary>
    /// Carries the same schedule fields as WorkScheduleSettingsDTO without user_id and user_name.
    /// schedule_type defaults to "None", and the nullable daily limit defaults to 8.
    /// </summary>
    public class UpdatedScheduleSettings_DTO
    {
        public bool is_strict_schedule { get; set; }
        public string schedule_start_time { get; set; }
        public string schedule_end_time { get; set; }
        public string break_start_time { get; set; }
        public string break_end_time { get; set; }
        public string schedule_type { get; set; } = "None";
        public double? schedule_daily_limit { get; set; } = 8;
        public double schedule_weekly_limit { get; set; }
        public double schedule_monthly_limit { get; set; }
        /// <summary>
        /// TimeSpan that binds as zero when omitted.
        /// </summary>
        public TimeSpan schedule_min_hrs { get; set; }
        public string notes { get; set; }
    }
}
