using Dapper;
using WebApi.DataAccess.Repositories.Interfaces;
using WebApi.Models.ViewModels.User;
using WebApi.Models.ViewModels.Time;
using WebApi.Models.DataModels;
using Microsoft.EntityFrameworkCore;
using static WebApi.Models.EnumFile.Enums;
using WebApi.Models.ViewModels.Status;
using WebApi.Models.ViewModels.ManualTime;
using WebApi.Models.ViewModels.Notification;
using WebApi.Models.ViewModels.ApprovalWorkFlow;
using WebApi.Models.DataModels.UserModels;
using WebApi.Models.ViewModels.Role;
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
