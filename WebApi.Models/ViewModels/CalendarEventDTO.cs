/*
 * Input for creating a calendar event, with required text, dates and type. Optional lists name the
 * departments and locations it applies to, each item holding one required id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace WebApi.Models.ViewModels
{
    public class CalendarEventDTO
    {
        [Required]
        public string title { get; set; }
        [Required]
        public string description { get; set; }
        [Required]
        public DateTime start_date { get; set; }
        [Required]
        public DateTime end_date { get; set; }
        [Required]
        public string type { get; set; }
        /// <summary>
        /// is_paid has no [Required] and defaults to false when omitted.
        /// </summary>
        public bool is_paid { get; set; }
        /// <summary>
        /// Neither list is marked [Required], so either may be null or empty; the id inside each
        /// supplied item is marked required.
        /// </summary>
        public List<CalendarEventApplyDTO> CalendarEventApply { get; set; }
        public List<CalendarEventLocationDTO> CalendarEventByLocation { get; set; }
    }

    public class CalendarEventApplyDTO
    {
        [Required]
        public int dept_id { get; set; }
    }

    public class CalendarEventLocationDTO
    {
        [Required]
        public int location_id { get; set; }
    }
}
