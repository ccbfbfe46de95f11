/*
 * Works out how much leave of a given kind a user has left. It adds the user's paid or sick leave
 * balance on Users to the matching carried-over balance on Schedules.
 */
using Dapper;
using WebApi.Models.ViewModels.Time;
using WebApi.Models.DataModels;
using Microsoft.EntityFrameworkCore;
using WebApi.Models.ViewModels.ApprovalWorkFlow;
using WebApi.Models.DataModels.UserModels;
using WebApi.DataAccess.Data;
using WebApi.Models;
using System;
using System.Linq;

namespace WebApi.Helpers
{
    public interface ITimeOffHelper
    {
        int RemainingLeaveBalanace(int user_id, int leave_id, int leaveApprovedTime, string leaveType);
    }


    public class TimeOffHelper : ITimeOffHelper
    {
        private readonly ApplicationDbContext _context;

        public TimeOffHelper(ApplicationDbContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Main balance plus carried-over balance of the kind, less the time being approved; a
        /// kind other than "pvt" or "pst" has no balance here.
        /// </summary>
        public int RemainingLeaveBalanace(int user_id, int leave_id, int leaveApprovedTime, string leaveType)
        {
            // A missing user or schedule gives null here, and reading a balance below then throws
            // for "pvt" or "pst".
            var user = _context.Users.Where(u => u.user_id == user_id).FirstOrDefault();
            var schedule = _context.Schedules.Where(u => u.user_id == user_id).FirstOrDefault();
            if (leaveType == "pvt")
            {
                return (int)(Convert.ToDouble(user.user_paid_leave_balance) + Convert.ToDouble(schedule.pvt_cf_balance)) - leaveApprovedTime;
            }
            if (leaveType == "pst")
            {
                return (int)(Convert.ToDouble(user.user_sick_leave_balance) + Convert.ToDouble(schedule.pst_cf_balance)) - leaveApprovedTime;
            }
            return 0;
        }
    }
}
