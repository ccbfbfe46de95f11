/*
 * Result of an approved evaluation for one user: profile and evaluation details, overall points,
 * and one entry per evaluator with that evaluator's points and question count.
 */
using System;
using System.Collections.Generic;

namespace WebApi.Models.ViewModels
{
    public class CurrentUser_Approved_EvaluationResult
    {
        public string user_name { get; set; }
        public string user_email { get; set; }
        public string user_position { get; set; }
        public string evaluation_type { get; set; }
        public DateTime? evaluation_date { get; set; }
        public DateTime? joining_date { get; set; }
        /// <summary>
        /// Both totals are non-nullable doubles, so an evaluation with no evaluators reads as 0
        /// rather than null.
        /// </summary>
        public double average_points { get; set; }
        public double total_points { get; set; }
        /// <summary>
        /// Property and element class share the name evaluated_by_users.
        /// </summary>
        public List<evaluated_by_users> evaluated_by_users { get; set; }
    }

    public class evaluated_by_users
    {
        public string user_name { get; set; }
        public string user_photo { get; set; }
        /// <summary>
        /// Each evaluator has a given total, an average and the question count behind them.
        /// </summary>
        public double given_point { get; set; }
        public double average_point { get; set; }
        public int total_question_count { get; set; }
    }
}
