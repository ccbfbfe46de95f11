/*
 * Company profile input: name, formats, contact details, timezone id, free-text designations and
 * milestones, photo list and video data. TimezoneDetails pairs a timezone id with its name and
 * value.
 */
using System.Collections.Generic;

namespace WebApi.Models.ViewModels
{
    public class CompanyDTO
    {
        public string company_name { get; set; }
        public string date_time_format { get; set; }
        public string company_phone { get; set; }
        public string company_address { get; set; }
        /// <summary>
        /// Integer id in the same form as TimezoneDetails.timezone_id, so the two can be matched.
        /// </summary>
        public int timezone_id { get; set; }
        public string mailing_address { get; set; }
        public string designations { get; set; }
        public string milestones { get; set; }
        /// <summary>
        /// Each photo is a content string with a separate extension string.
        /// </summary>
        public List<Comapany_Photos> photos { get; set; }
        public string video_link { get; set; }
        /// <summary>
        /// Despite its name this holds a content-and-extension object, the same shape as a photo,
        /// not a path string.
        /// </summary>
        public Comapny_Video video_thumbnail_path { get; set; }
    }

    public class TimezoneDetails
    {
        public int timezone_id { get; set; }
        public string timezone_name { get; set; }
        public string timezone_value { get; set; }
    }

    public class Comapany_Photos
    {
        public string content { get; set; }
        public string ext { get; set; }
    }

    public class Comapny_Video
    {
        public string content { get; set; }
        public string ext { get; set; }
    }
}
