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
        /// <summary>
        /// entity_id 0 and empty notes are the defaults when no entity applies.
        /// </summary>
        void addLog(string controller, string method, string action, int entity_id = 0, string notes = "");
    }


    public class LoggingHelper : ILoggingHelper
    {
        private readonly ApplicationDbContext _context;
        private readonly ActiveUser _ti;

        public LoggingHelper(ApplicationDbContext context, ActiveUser ti)
        {
            _context = context;
            _ti = ti;
        }

        public void addLog(string controller, string method, string action, int entity_id = 0, string notes = "")
        {
            _context.User_Activity_Logs.Add(new User_Activity_Logs
            {
                controller = controller,
                method = method,
                action = action,
                entity_id = entity_id == 0 ? null : entity_id,
                notes = notes,
                tenant_id = _ti.company_key,
                created_by = _ti.user_id,
                created_date = DateTime.Now,
            });
            _context.SaveChanges();
        }
    }
}
