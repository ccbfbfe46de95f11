using Dapper;
using WebApi.Models.ViewModels.Time;
using WebApi.Models.DataModels;
using Microsoft.EntityFrameworkCore;
using WebApi.Models.ViewModels.ApprovalWorkFlow;
using WebApi.Models.DataModels.UserModels;
using WebApi.DataAccess.Data;
using WebApi.Models;

namespace WebApi.Helpers
{
    public interface ITimeOffHelper
    {
        /// <summary>
        /// leaveApprovedTime is an int, so the balance is computed in whole units.
        /// </summary>
        int RemainingLeaveBalanace(int user_id, int leave_id, int leaveApprovedTime, string leaveType);
    }
}
