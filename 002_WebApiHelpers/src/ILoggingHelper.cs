using Microsoft.EntityFrameworkCore;
using WebApi.DataAccess.Data;
using WebApi.Models;
using WebApi.Models.DataModels.UserModels;

namespace WebApi.Helpers
{
    public interface ILoggingHelper
    {
        /// <summary>
        /// entity_id 0 and empty notes are the defaults when no entity applies.
        /// </summary>
        void addLog(string controller, string method, string action, int entity_id = 0, string notes = "");
    }
}
