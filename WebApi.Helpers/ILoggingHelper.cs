/*
 * Writes one User_Activity_Logs row per addLog call, stamped with the active user's id, the
 * company key and the server's local time.
 */
using Microsoft.EntityFrameworkCore;
using WebApi.DataAccess.Data;
using WebApi.Models;
using WebApi.Models.DataModels.UserModels;
using System;
using WebApi.Models.DataModels;

namespace WebApi.Helpers
{
    public interface ILoggingHelper
    {
        void addLog(string controller, string method, string action, int entity_id = 0, string notes = "");
    }


    public class LoggingHelper : ILoggingHelper
    {
        private readonly ApplicationDbContext _context;
        private readonly ActiveUser _activeUser;

        public LoggingHelper(ApplicationDbContext context, ActiveUser activeUser)
        {
            _context = context;
            _activeUser = activeUser;
        }

        public void addLog(string controller, string method, string action, int entity_id = 0, string notes = "")
        {
            // An entity_id of 0, the default, is stored as null, so 0 cannot be logged as a real
            // id.
            _context.User_Activity_Logs.Add(new User_Activity_Logs
            {
                controller = controller,
                method = method,
                action = action,
                entity_id = entity_id == 0 ? null : entity_id,
                notes = notes,
                tenant_id = _activeUser.company_key,
                created_by = _activeUser.user_id,
                created_date = DateTime.Now,
            });
            // SaveChanges commits every pending change tracked by this context, not only the log
            // row.
            _context.SaveChanges();
        }
    }
}
