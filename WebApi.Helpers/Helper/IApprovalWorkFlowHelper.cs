/*
 * Contract for building, asynchronously, the workflow steps of a user's approval flow from a
 * Permissions view model.
 */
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
    public interface IApprovalWorkFlowHelper
    {
        Task<List<WorkflowStep>> GenerateApprovalWorkFlow(int user_id, WebApi.Models.ViewModels.Permissions permissions);
    }
}
