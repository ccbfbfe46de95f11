/*
 * Holds a request for editing a user's personal details, grouped into personal, emergency-contact
 * and company sections plus free notes. It also holds a change-log entity that stores each of
 * those fields twice, with _old and _new suffixes, alongside the user id, a date and notes. The
 * log has one column pair per section field, so a field added to a section needs its own _old and
 * _new pair if changes to it are to be logged.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace WebApi.Models.ViewModels.UserModel
{

    public class PersonalInformationSettings_DTO
    {
        public Personal personal { get; set; }
        public Emergency emergency { get; set; }
        public Company company { get; set; }
        public string notes { get; set; }
    }

    public class Personal
    {
        public string personal_full_name { get; set; }

        /// <summary>
        /// [Required] on a string rejects null and, by default, empty or whitespace text, so gender
        /// must be sent whenever this section is validated.
        /// </summary>
        [Required]
        public string user_gender { get; set; }

        public string personal_phone_number { get; set; }

        public string personal_email { get; set; }

        public string personal_address { get; set; }

        /// <summary>
        /// user_dob is a nullable int here, not a DateTime, so null stands for no birth date given.
        /// </summary>
        public int? user_dob { get; set; }
    }

    public class Emergency
    {
        public string emergency_contact_full_name { get; set; }

        public string emergency_contact_phone_number { get; set; }

        public string emergency_contact_address { get; set; }

        public string emergency_contact_relationship { get; set; }
    }

    public class Company
    {
        public string company_phone_number { get; set; }

        public string company_phone_extention { get; set; }

        public string company_email { get; set; }
    }

    /// <summary>
    /// [Table] maps this entity to the Log_PersonalInformationSettings table; each row pairs a
    /// field's previous value with its new one.
    /// </summary>
    [Table("Log_PersonalInformationSettings")]
    public class Log_PersonalInformationSettings : BaseEntity
    {
        public int user_id { get; set; }
        /// <summary>
        /// date has no initializer, so unless it is set it stays DateTime.MinValue.
        /// </summary>
        public DateTime date { get; set; }

        //old
        public string personal_full_name_old { get; set; }

        /// <summary>
        /// With both user_gender_old and user_gender_new marked [Required], a log row fails
        /// validation unless both genders are filled in.
        /// </summary>
        [Required]
        public string user_gender_old { get; set; }

        public string personal_phone_number_old { get; set; }

        public string personal_email_old { get; set; }

        public string personal_address_old { get; set; }

        public int? user_dob_old { get; set; }

        public string emergency_contact_full_name_old { get; set; }

        public string emergency_contact_phone_number_old { get; set; }

        public string emergency_contact_address_old { get; set; }

        public string emergency_contact_relationship_old { get; set; }

        public string company_phone_number_old { get; set; }

        public string company_phone_extention_old { get; set; }

        public string company_email_old { get; set; }

        //new
        public string personal_full_name_new { get; set; }

        [Required]
        public string user_gender_new { get; set; }

        public string personal_phone_number_new { get; set; }

        public string personal_email_new { get; set; }

        public string personal_address_new { get; set; }

        public int? user_dob_new { get; set; }

        public string emergency_contact_full_name_new { get; set; }

        public string emergency_contact_phone_number_new { get; set; }

        public string emergency_contact_address_new { get; set; }

        public string emergency_contact_relationship_new { get; set; }

        public string company_phone_number_new { get; set; }

        public string company_phone_extention_new { get; set; }

        public string company_email_new { get; set; }

        /// <summary>
        /// notes is a single field shared by the old and new sides.
        /// </summary>
        public string notes { get; set; }
    }
}
