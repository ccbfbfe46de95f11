using System;
using WebApi.Models.DataModels;
using WebApi.Models.DataModels.UserModels;
using WebApi.DataAccess.Data;

namespace WebApi.Helpers
{
    public interface IAttendanceHelper
    {
        /// <summary>
        /// Records an attendance entry for a date, with a status and reason.
        /// </summary>
        Attendance Add(DateTime date, string status, string Reason);
    }


    public class AttendanceHelper : IAttendanceHelper
    {
        private readonly ApplicationDbContext _context;
        private readonly ActiveUser _ti;

        public AttendanceHelper(ApplicationDbContext context, ActiveUser ti)
        {
            _context = context;
            _ti = ti;
        }

        public Attendance Add(DateTime date, string status, string Reason)
        {
            var attendance = new Attendance
            {
                user_id = _ti.user_id,
                date = date,
                status = status,
                reason = Reason,
                tenant_id = _ti.company_key,
                created_by = _ti.user_id,
                created_date = DateTime.Now,
            };
            _context.Attendances.Add(attendance);
            _context.SaveChanges();
            return attendance;
        }
    }
}
