using WebApi.DataAccess.Repositories.Interfaces;
using WebApi.Models.ViewModels.Attendance;
using WebApi.Models.ViewModels.Company;
using System;
using WebApi.Models.DataModels;
using WebApi.Models.DataModels.UserModels;
using WebApi.Models.ViewModels.AddEditText;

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
