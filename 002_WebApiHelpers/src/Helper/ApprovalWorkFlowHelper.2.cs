using WebApi.Models.ViewModels.ApprovalWorkFlow;
using WebApi.DataAccess.Repositories.Interfaces;
using WebApi.Models.DataModels.UserModels;
using WebApi.Models.ViewModels.User;
using Dapper;
using System.Data.SqlClient;
using WebApi.DataAccess.Data;
using WebApi.Models;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using WebApi.Models.ViewModels.Role;
using WebApi.Models.ViewModels.Assignment;
using static WebApi.Models.EnumFile.Enums;
using Microsoft.EntityFrameworkCore;
using WebApi.Models.DataModels;
using WebApi.Models.ViewModels.Team;
using static Dapper.SqlMapper;
using WebApi.Models.ViewModels.PermissionClasses;
using System.Threading.Tasks;

namespace WebApi.Helpers.Helper
{
    /// <summary>
    /// Returned by AccrueCredits; pvt and pst values are kept separately.
    /// </summary>
    public struct Accrual_Information
    {
        public float pvt_accrual;
        public float pst_accrual;
    }
    /// <summary>
    /// Has no access modifier, so it is internal to this assembly.
    /// </summary>
    struct Decrease_Information
    {
        public float pvt_decrease;
        public float pst_decrease;
    }
    public interface IApprovalWorkFlowHelper
    {
        /// <summary>
        /// Asynchronous; builds the ordered workflow steps for the given user and permissions.
        /// </summary>
        Task<List<WorkflowStep>> GenerateApprovalWorkFlow(int user_id, WebApi.Models.ViewModels.Permissions permissions);
    }
}
