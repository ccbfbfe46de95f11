/*
 * Location view types. LocationModel has no members. LocationList_Dto is a list row with an
 * active-user count. Alternative_LocationView pairs a user id with a location id.
 */
using System.ComponentModel.DataAnnotations;
using WebApi.Models.DataModels;

namespace WebApi.Models.ViewModels
{
    /// <summary>
    /// Has no members, so it serializes to an empty object.
    /// </summary>
    public class LocationModel
    {

    }
    public class LocationList_Dto
    {
        public int location_id { get; set; }
        public string location_name { get; set; }
        public string manager { get; set; }
        public string address { get; set; }
        /// <summary>
        /// Timezone is a string here, while company input takes an integer timezone id.
        /// </summary>
        public string timezone { get; set; }
        public int total_active_users { get; set; }

    }
    public class Alternative_LocationView
    {
        public int user_id { get; set; }
        public int location_id { get; set; }
    }
}
