/*
 * Evaluation-related transfer shapes: a hierarchy row, a user reference for evaluations, an answer
 * result, a pending flex-time row, a question sheet for one user, and an immediate score entry.
 * The question sheet nests question entries whose options come from the data-model type
 * Evaluation_Templates_Options. Departments are wrapped one string per object.
 */
using System;
using System.Collections.Generic;
using WebApi.Models.DataModels;

namespace WebApi.Models.ViewModels
{
    /// <summary>
    /// One hierarchy row per department, user and role combination, with role type and an integer
    /// precedence.
    /// </summary>
    public class GetHierarchyDTO
    {
        public string department_name { get; set; }
        public string user_name { get; set; }
        public string role_name { get; set; }
        public string role_type { get; set; }
        public int role_precedence { get; set; }
        public string user_position { get; set; }
        public string user_email { get; set; }
        /// <summary>
        /// Joining date is nullable, so a user without one still yields a row.
        /// </summary>
        public DateTime? user_doj { get; set; }
        public bool is_active { get; set; }

    }

    public class CustomEvaluationModel        
    {
        /// <summary>
        /// id is nullable while user_id is not, so the model can name a user with no evaluation id
        /// yet.
        /// </summary>
        public int? id { get; set; }
        public int user_id { get; set; }
    }
    /// <summary>
    /// Scored answer result for one evaluation approval. The three question counts and the point
    /// fields are separate values. Nothing in this class derives one from another.
    /// </summary>
    public class Evaluation_Approval_ResultModel
    {
        public int evaluation_approval_id { get; set; }
        public int total_questions_count { get; set; }
        public int answered_questions_count { get; set; }
        public int skipped_questions_count { get; set; }
        public double given_points { get; set; }
        public double given_questions_total_marks { get; set; }
        public double points_average { get; set; }
        /// <summary>
        /// Answers are held as a single string, not as a structured list.
        /// </summary>
        public string answers { get; set; }
        public int user_id { get; set; }
    }
    /// <summary>
    /// Pending flex-time request row with requester details, duration, makeup text and approval
    /// flag.
    /// </summary>
    public class FlexTime_PendingAtManagement_Data
    {
        public int id { get; set; }
        public int user_id { get; set; }
        public string user_name { get; set; }
        public string role { get; set; }
        public string position { get; set; }
        public int duration { get; set; }
        /// <summary>
        /// created_date is nullable while date, the day of the request, is required.
        /// </summary>
        public DateTime? created_date { get; set; }
        public DateTime date { get; set; }
        public string type { get; set; }
        public string reason { get; set; }
        public string status { get; set; }
        public string makeup { get; set; }
        public bool is_approved { get; set; }
        /// <summary>
        /// The total count is on each row rather than on a wrapper, so a list of these repeats it
        /// per item.
        /// </summary>
        public int totlrecord { get; set; }
    }

    public class GetEvaluationQuestions
    {
        public string user_name { get; set; }
        public string position { get; set; }
        public string user_role { get; set; }
        public string user_photo { get; set; }
        /// <summary>
        /// Departments come as a list of wrapper objects, each holding one name in a field that
        /// shares the property's name.
        /// </summary>
        public List<userDepartment> user_department { get; set; }
        public string user_location { get; set; }
        public string evaluation_type { get; set; }
        public string user_type { get; set; }
        public int user_id { get; set; }
        public List<evaluationQuestions> questions { get; set; }
    }

    /// <summary>
    /// Question entries repeat the section id, title and description on every question, so grouping
    /// by section means grouping on section_id.
    /// </summary>
    public class evaluationQuestions
    {
        public int section_id { get; set; }
        public string section_title { get; set; }
        public string section_description { get; set; }
        public int question_id { get; set; }
        public string question_type { get; set; }
        public string question_title { get; set; }
        public string question_description { get; set; }
        public string question_placeholder { get; set; }
        public int question_default_value { get; set; }
        public int question_total_marks { get; set; }
        public bool question_is_skipable { get; set; }
        public string evaluation_type { get; set; }
        /// <summary>
        /// Options use the data-model type directly rather than a separate view type.
        /// </summary>
        public List<Evaluation_Templates_Options> question_options { get; set; }
    }

    public class userDepartment
    {
        public string user_department { get; set; }
    }

    /// <summary>
    /// Immediate evaluation entry: one integer score with a reason and category for a user.
    /// </summary>
    public class ImmediateEvaluationModel
    {
        public int user_id { get; set; }
        public int score { get; set; }
        public string reason { get; set; }
        public int category_id { get; set; }
    }
}
