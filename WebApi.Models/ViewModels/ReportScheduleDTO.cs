/*
 * Groups several value-only shapes: a report schedule request, daily, weekly and monthly limits,
 * per-screenshot activity records, per-user screenshot totals, display entries that group
 * screenshot files by time, and a leave balance summary. None of them holds logic, so any parsing
 * of the string fields falls to the code that fills or reads them.
 */
using System;
using System.Collections.Generic;

namespace WebApi.Models.ViewModels
{
    public class ReportScheduleDTO
    {
        public int location { get; set; }
        public string user_ac_level { get; set; }
        public string email { get; set; }
        public string report_type { get; set; }
        /// <summary>
        /// custom_days, report_time and report_format are plain strings; this class parses or
        /// checks none of them.
        /// </summary>
        public string custom_days { get; set; }
        public string report_time { get; set; }
        public string report_format { get; set; }
        /// <summary>
        /// When the caller omits weekly_day it defaults to "Monday", so a deserialized schedule
        /// always has a day unless null is sent explicitly.
        /// </summary>
        public string weekly_day { get; set; } = "Monday";
        public int report_id { get; set; }
        /// <summary>
        /// filters is a single opaque string; any structure inside it is left to the consumer.
        /// </summary>
        public string filters { get; set; }
    }

    public class GetReportScheduleDTO
    {

    }

    public class GetUserLimitsDTO
    {
        public double daily { get; set; }
        public double weekly { get; set; }
        public double monthly { get; set; }
    }

    public class GetUserScreenshotsDTO
    {
        public int userId { get; set; }
        public string screenshot_name { get; set; }
        public string camPicsNames { get; set; }
        public string encryption_key { get; set; }
        public string algo { get; set; }
        public int key_strokes { get; set; }
        public int mouse_strokes { get; set; }
        public DateTime time { get; set; }
    }

    /// <summary>
    /// Per-user aggregate across that user's screenshots: a count, plus the max, min and total key
    /// and mouse strokes, all arriving already computed.
    /// </summary>
    public class GetScreenshotsUserDTO
    {
        public int userId { get; set; }
        public string user_name { get; set; }
        public int total_screenshots_count { get; set; }

        public int max_key_strokes { get; set; }
        public int min_key_strokes { get; set; }

        public int max_mouse_strokes { get; set; }
        public int min_mouse_strokes { get; set; }

        public int total_key_strokes { get; set; }
        public int total_mouse_strokes { get; set; }
    }

    /// <summary>
    /// One display entry: a list of thumbnail and file pairs that share a single time and stroke
    /// counts.
    /// </summary>
    public class UserScreenshotsToView
    {
        public List<ScreenshotsContent> files { get; set; }
        public DateTime time { get; set; }
        public int key_strokes { get; set; }
        public int mouse_strokes { get; set; }
    }

    public class ScreenshotsContent
    {
        public string thumb { get; set; }
        public string file { get; set; }
    }


    /// <summary>
    /// The carry-over, available and taken amounts are strings, while upvt_taken and upst_taken are
    /// doubles, so callers treat the two groups differently when formatting or adding.
    /// </summary>
    public class TimeOffStatus
    {
        public string user_name { get; set; }

        public string user_position { get; set; }

        public string pvt_carry_over { get; set; }

        public string pvt_available { get; set; }

        public string pvt_taken { get; set; }

        public double upvt_taken { get; set; }

        public string pst_carry_over { get; set; }

        public string pst_available { get; set; }

        public string pst_taken { get; set; }

        public double upst_taken { get; set; }
    }
}
