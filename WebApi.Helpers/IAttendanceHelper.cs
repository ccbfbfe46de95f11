/*
 * Records an attendance entry for the active user on a given date, with a status and reason. The
 * entry is stamped with the user's company key as tenant and with the server's local time, and it
 * is saved at once.
 */
using System;
using WebApi.Models.DataModels;
using WebApi.Models.DataModels.UserModels;
using WebApi.DataAccess.Data;

namespace WebApi.Helpers
{
    public interface IAttendanceHelper
    {
        Attendance Add(DateTime date, string status, string Reason);
    }


    public class AttendanceHelper : IAttendanceHelper
    {
        private readonly ApplicationDbContext _context;
        private readonly ActiveUser _activeUser;

        public AttendanceHelper(ApplicationDbContext context, ActiveUser activeUser)
        {
            _context = context;
            _activeUser = activeUser;
        }

        /// <summary>
        /// The user id is taken from ActiveUser rather than from a parameter, so callers can only
        /// add attendance for themselves.
        /// </summary>
        public Attendance Add(DateTime date, string status, string Reason)
        {
            var attendance = new Attendance
            {
                user_id = _activeUser.user_id,
                date = date,
                status = status,
                reason = Reason,
                tenant_id = _activeUser.company_key,
                created_by = _activeUser.user_id,
                created_date = DateTime.Now,
            };
            _context.Attendances.Add(attendance);
            // SaveChanges commits every pending change tracked by this context, not only the new
            // attendance row.
            _context.SaveChanges();
            return attendance;
        }
    }
}
