using WebApi.Models.ViewModels.ApprovalWorkFlow;
using WebApi.Models.DataModels.UserModels;
using Dapper;
using WebApi.DataAccess.Data;
using WebApi.Models;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using WebApi.Models.DataModels;
using static Dapper.SqlMapper;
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
