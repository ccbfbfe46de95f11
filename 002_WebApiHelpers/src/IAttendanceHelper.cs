using System;
using WebApi.Models.DataModels;
using WebApi.Models.DataModels.UserModels;

namespace WebApi.Helpers
{
    public interface IAttendanceHelper
    {
        /// <summary>
        /// Records an attendance entry for a date, with a status and reason.
        /// </summary>
        Attendance Add(DateTime date, string status, string Reason);
    }
}
