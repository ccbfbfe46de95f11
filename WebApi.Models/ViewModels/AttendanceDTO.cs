/*
 * Shapes attendance data for display and export. Each shape pairs per-user totals with per-day
 * detail rows. AttendanceDTO holds a single summary with its detail rows. ExportAttendanceDTO
 * holds a sequence of summaries with export rows. Detail rows come in three near-identical forms
 * that differ in field types and in a few time-off and naming fields. HoliDaysData is a flatter,
 * string-heavy row.
 */
using System;
using System.Collections.Generic;

namespace WebApi.Models.ViewModels
{
    /// <summary>
    /// Holds one summary next to its day rows, so this shape covers a single user or a single
    /// aggregate.
    /// </summary>
    public class AttendanceDTO
    {
        public AttendanceSummaryDTO Summary { get; set; }
        public List<AttendanceDetailsDTO> Details { get; set; }
    }

    /// <summary>
    /// Export variant: several summaries at once, plus detail rows that use TimeSpan values where
    /// the display rows use numbers and strings.
    /// </summary>
    public class ExportAttendanceDTO
    {
        public IEnumerable<AttendanceSummaryDTO> Summary { get; set; }
        public List<AttendanceDetailsExportDTO> Details { get; set; }
    }


    /// <summary>
    /// Per-user totals row; every count except total_users is a non-nullable int, so totals that
    /// were never set read as 0.
    /// </summary>
    public class AttendanceSummaryDTO
    {
        /// <summary>
        /// user_id is a string here, while every detail row carries user_id as an int, so matching
        /// a summary to its rows needs a conversion.
        /// </summary>
        public string user_id { get; set; }
        public string user_name { get; set; }
        public string user_photo { get; set; }
        public string user_schedule { get; set; }
        public int total_full { get; set; }
        public int total_late { get; set; }
        public int total_partial { get; set; }
        public int total_absent { get; set; }
        /// <summary>
        /// Each requested total from here down to time off has a matching _approved field, so
        /// requested and approved amounts can be compared side by side.
        /// </summary>
        public int total_edit_time { get; set; }
        public int total_edit_time_approved { get; set; }
        public int total_late_time { get; set; }
        public int total_late_time_approved { get; set; }
        public int total_flex_time { get; set; }
        public int total_flex_time_approved { get; set; }
        public int total_over_time { get; set; }
        public int total_over_time_approved { get; set; }
        public int total_time_off { get; set; }
        public int total_time_off_approved { get; set; }
        public int total_holidays { get; set; }
        public int Allow_Next_Request { get; set; }
        public int total_worked_min { get; set; }
        public string reason { get; set; }
        /// <summary>
        /// Nullable, unlike the other totals, so it can stay null when no user count is supplied.
        /// </summary>
        public int? total_users { get; set; }
        public string user_status { get; set; }
    }

    /// <summary>
    /// Same fields as AttendanceDetailsDTO plus user_name and schedule_type, so one row stands
    /// alone without a separate summary.
    /// </summary>
    public class AttendanceDetailsExportToExcelDTO
    {
        public int id { get; set; }
        public int user_id { get; set; }
        public string user_name { get; set; }
        public string schedule_type { get; set; }
        public string type { get; set; }
        public DateTime date { get; set; }
        public string status { get; set; }
        public DateTime checkin_time { get; set; }
        /// <summary>
        /// Checkout is nullable while check-in is not, so a row can exist for a day with a check-in
        /// but no checkout yet.
        /// </summary>
        public DateTime? checkout_time { get; set; }
        /// <summary>
        /// Schedule start and end are strings here but nullable TimeSpan values in
        /// AttendanceDetailsExportDTO, so copying between the two needs parsing or formatting.
        /// </summary>
        public string schedule_start_time { get; set; }
        public string schedule_end_time { get; set; }
        public double daily_limit { get; set; }
        public double weekly_limit { get; set; }
        /// <summary>
        /// Minimum hours is a TimeSpan, while worked and break time are plain ints.
        /// </summary>
        public TimeSpan schedule_min_hrs { get; set; }
        public int total_worked_min { get; set; }
        public int total_break_min { get; set; }
        public double? paid_time_off_total_duration { get; set; }
        public string time_off { get; set; }
        public string time_off_type { get; set; }
        public double? over_time_minutes { get; set; }
        public string flex_time_type { get; set; }
        public string flex_time_makeup_type { get; set; }
        public double? flex_time_duration { get; set; }
        public double? flex_time_makeup_duration { get; set; }
        public string late_reason { get; set; }
        public string not_late_reason { get; set; }
        public string not_late_reject_reason { get; set; }
        public string flex_time_reason { get; set; }
        public string over_time_reason { get; set; }
        public int days { get; set; }
    }
    /// <summary>
    /// Export detail row. Times and durations are nullable TimeSpan values. Time off is split into
    /// start date, end date, duration and a day/hour string. It adds time_off_reason and ispaid,
    /// and drops schedule_type, time_off and paid_time_off_total_duration.
    /// </summary>
    public class AttendanceDetailsExportDTO
    {
        public int id { get; set; }
        public string user_name { get; set; }
        public int user_id { get; set; }
        public string type { get; set; }
        public DateTime date { get; set; }
        public string status { get; set; }
        public DateTime checkin_time { get; set; }
        public DateTime? checkout_time { get; set; }
        public TimeSpan? schedule_start_time { get; set; }
        public TimeSpan? schedule_end_time { get; set; }
        public double? daily_limit { get; set; }
        public double? weekly_limit { get; set; }
        public TimeSpan? schedule_min_hrs { get; set; }
        /// <summary>
        /// Unlike the other detail rows, worked time is a nullable TimeSpan rather than an int, so
        /// the field name does not match its type in this class.
        /// </summary>
        public TimeSpan? total_worked_min { get; set; }
        public int total_break_min { get; set; }
        public DateTime? time_off_start_date { get; set; }
        public DateTime? time_off_end_date { get; set; }
        public TimeSpan? time_off_duration { get; set; }
        public string time_off_day_hour { get; set; }
        public string time_off_type { get; set; }
        public double? over_time_minutes { get; set; }
        public string flex_time_type { get; set; }
        public string flex_time_makeup_type { get; set; }
        public TimeSpan? flex_time_duration { get; set; }
        public TimeSpan? flex_time_makeup_duration { get; set; }
        public string late_reason { get; set; }
        public string not_late_reason { get; set; }
        public string not_late_reject_reason { get; set; }
        public string time_off_reason { get; set; }
        public string flex_time_reason { get; set; }
        public string over_time_reason { get; set; }
        public int days { get; set; }
        public bool ispaid { get; set; }
    }

    /// <summary>
    /// Flat row in which dates, times and total time are all strings, while limits, minimum hours
    /// and minute counts stay numeric; date and user_id keep typed values for matching.
    /// </summary>
    public class HoliDaysData
    {
        public string Name { get; set; }
        public string status { get; set; }
        public string CheckIn_Date { get; set; }
        public string CheckIn_Time { get; set; }
        public string Shift_Start_Time { get; set; }
        public string Shift_End_Time { get; set; }
        public double Daily_Limit { get; set; }
        public TimeSpan Minimum_Hours { get; set; }
        public int Worked_Minute { get; set; }
        public int Break_Time { get; set; }
        /// <summary>
        /// Total_Time is kept as a string, separate from the numeric Worked_Minute and Break_Time,
        /// so it is not recomputed from them here.
        /// </summary>
        public string Total_Time { get; set; }
        public string reason { get; set; }
        public bool ispaid { get; set; }
        public DateTime date { get; set; }
        public int user_id { get; set; }
        public int days { get; set; }
    }

    /// <summary>
    /// Display detail row: the same fields as AttendanceDetailsExportToExcelDTO without user_name
    /// and schedule_type, so it relies on a summary for the user.
    /// </summary>
    public class AttendanceDetailsDTO
    {
        public int id { get; set; }
        public int user_id { get; set; }
        public string type { get; set; }
        public DateTime date { get; set; }
        public string status { get; set; }
        public DateTime checkin_time { get; set; }
        public DateTime? checkout_time { get; set; }
        public string schedule_start_time { get; set; }
        public string schedule_end_time { get; set; }
        public double daily_limit { get; set; }
        public double weekly_limit { get; set; }
        public TimeSpan schedule_min_hrs { get; set; }
        public int total_worked_min { get; set; }
        public int total_break_min { get; set; }
        public double? paid_time_off_total_duration { get; set; }
        public string time_off { get; set; }
        public string time_off_type { get; set; }
        public double? over_time_minutes { get; set; }
        public string flex_time_type { get; set; }
        public string flex_time_makeup_type { get; set; }
        public double? flex_time_duration { get; set; }
        public double? flex_time_makeup_duration { get; set; }
        public string late_reason { get; set; }
        public string not_late_reason { get; set; }
        public string not_late_reject_reason { get; set; }
        public string flex_time_reason { get; set; }
        public string over_time_reason { get; set; }
        public int days { get; set; }
    }
}
