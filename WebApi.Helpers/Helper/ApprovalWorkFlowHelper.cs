/*
 * Builds the list of pending approval steps for a user's request of a given kind. It reads the
 * user's role precedence, per-module workflow ids and location, plus the user's department ids,
 * from the EF context. It then picks the workflow id that matches the permission and looks up that
 * workflow's type. Permission, precedence, workflow id and type go to the ApprovalWorkFlowSteps
 * stored procedure through the injected ISP_Call. The returned rows are grouped by approver user
 * id, so each approver yields at most one step. For "Role" workflows each group is also filtered
 * by read access and access level against the requester's location and departments; when no
 * workflow, no rows or no surviving steps remain, null is returned instead of an empty list.
 */
using Dapper;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WebApi.DataAccess.Data;
using WebApi.DataAccess.Data.Repository;
using WebApi.DataAccess.StoredProcedure;
using WebApi.Models.DataModels;
using WebApi.Models.ViewModels;
using WebApi.Models.ViewModels.ApprovalWorkFlow;
using WebApi.Models.ViewModels.TimeRequest;

namespace WebApi.Helpers.Helper
{
    /// <summary>
    /// Works only through the EF context and stored-procedure caller passed to the constructor, and
    /// keeps no other state between calls.
    /// </summary>
    public class ApprovalWorkFlowHelper : IApprovalWorkFlowHelper
    {
        /// <summary>
        /// Dependance DI
        /// Connect to DataBase with Context ( Define in DataAccess->Data->ApplicationDbContext )
        /// Use Stored Procedures to CRUD ( Define in DataAccess->Data->Repositories->SP_Call )
        /// </summary>
        private ApplicationDbContext _context;
        /// <summary>
        /// Runs the steps query; this field and the context are assigned only in the constructor.
        /// </summary>
        private readonly ISP_Call _spCall;
        /// <summary>
        /// Class Constructor method
        /// Adding Paramerters for DataBase
        /// </summary>
        /// <param name="context">DBContext Parameter</param>
        /// <param name="spCall">SPCall Parameter</param>
        public ApprovalWorkFlowHelper(ApplicationDbContext context, ISP_Call spCall)
        {
            _context = context;
            _spCall = spCall;
        }

        /// <summary>
        /// Generate Approval Flow Steps
        /// </summary>
        /// <param name="user_id">user_id of  a User ( Employee ) which Permission will be checked</param>
        /// <param name="permissions">permissions Enum from WebApi->Models->ViewModels->Permissions</param>
        /// <returns>Type->List of WorkflowStep (WebApi.Models.ViewModels.ApprovalWorkFlow.WorkflowStep)</returns>
        public async Task<List<WorkflowStep>> GenerateApprovalWorkFlow(int user_id, Permissions permissions)
        {
            try
            {
                var user = _context.Approval_Workflows.FirstOrDefault();
                // IgnoreQueryFilters lets the user and role be found even when global filters on
                // these sets would hide them. A missing user makes user_role null and the next
                // access throws.
                var user_role = await _context.Users
                                    .Where(u => u.user_id == user_id)
                                    .Join(_context.Roles,
                                    u => u.role_id,
                                    r => r.id,
                                    (u, r) => new
                                    {
                                        role_precedence = r.precedence,
                                        edit_time_request_workflow_id = u.edit_time_request_workflow_id,
                                        time_off_request_workflow_id = u.time_off_request_workflow_id,
                                        flex_time_request_workflow_id = u.flex_time_request_workflow_id,
                                        over_time_request_workflow_id = u.over_time_request_workflow_id,
                                        user_location = u.user_location,
                                        evaluation_workflow_id = u.evaluation_workflow_id

                                    })
                                    .IgnoreQueryFilters()
                                    .FirstOrDefaultAsync();

                // The requester's department ids are loaded once and reused by the Department and
                // Custom checks for every approver group. Unlike the user query, this runs
                // synchronously.
                var user_departments = _context.User_Departments.Where(e => e.uid == user_id)
                    .Select(e => e.depid).ToList();
                // Stays null unless one of the five permission branches below assigns it.
                int? approval_workflow_id = null;

                //Getting Approval_Workflow_id with Permission Type
                if (permissions == Permissions.edit_time_request)
                {
                    // Each permission reads its own workflow column on the user; for example,
                    // over_time_request reads over_time_request_workflow_id, so users with
                    // different workflows per module get different steps.
                    approval_workflow_id = user_role.edit_time_request_workflow_id;
                }
                else if (permissions == Permissions.time_off_request)
                {
                    approval_workflow_id = user_role.time_off_request_workflow_id;
                }
                else if (permissions == Permissions.flex_time_request)
                {
                    approval_workflow_id = user_role.flex_time_request_workflow_id;
                }
                else if (permissions == Permissions.over_time_request)
                {
                    approval_workflow_id = user_role.over_time_request_workflow_id;
                }
                else if (permissions == Permissions.evaluation)
                {
                    approval_workflow_id = user_role.evaluation_workflow_id;
                }

                // Reached both when the user has no workflow set for this module and when the
                // permission is none of the five handled here: no workflow applies.
                if (approval_workflow_id == null)
                {
                    // Returning here means the workflow type lookup and the stored procedure run
                    // only for a configured workflow.
                    return null;
                }

                //Finding Approval_Workflow with Approval_Workflow_Id
                var approver_type = _context.Approval_Workflows.Where(a => a.id == approval_workflow_id)
                                       .Select(s => s.type)
                                       .FirstOrDefault();


                // The type found above decides below whether rows are filtered by access level
                // ("Role") or kept as is. A workflow id with no matching row yields null, which is
                // passed as approval_type and leads to the unfiltered branch.
                var param = new DynamicParameters();
                // The procedure receives the enum's underlying integer, not its name, so its
                // permission ids are matched against the enum numbering.
                param.Add("permissionId", (int)permissions);
                param.Add("precedence", user_role.role_precedence);
                param.Add("approval_workflow_id", approval_workflow_id);
                param.Add("approval_type", approver_type);

                //ApprovalWorkFlowSteps (StoredProcedure)
                var get_approval_steps = _spCall.ReturnList<ApprovalWorkFlowStepsDTO>(SPName.ApprovalWorkFlowSteps, param);
                var return_steps = new List<WorkflowStep>();
                // An empty procedure result means no approvers and is reported as null rather than
                // an empty list.
                if (get_approval_steps.Count() == 0)
                {
                    return null;
                }

                // The comparison is exact and case-sensitive, so any other value, null included,
                // takes the else branch where every approver is kept.
                if (approver_type == "Role")
                {
                    // An approver that appears on several rows, for example once per department or
                    // custom entity, yields a single step. The groups come out in the order in
                    // which each user id first appears in the procedure's result.
                    foreach (var wfs in get_approval_steps.GroupBy(e => e.user_id))
                    {
                        // The first row stands for the whole group for the read flag, access
                        // level, role, flow type and is_self. Only the Department and Custom
                        // checks look at every row in the group.
                        var with_read_access = wfs.FirstOrDefault();


                        // Only the first row's read flag is checked. A null flag throws here,
                        // which ends the whole call.
                        if (!(bool)with_read_access.read) continue;

                        // "All" adds the approver with no location or department check. The
                        // following if is a separate statement, but an "All" row matches none of
                        // the later levels, so it is added only once.
                        if (with_read_access.access_level == "All")
                        {
                            return_steps.Add(new WorkflowStep()
                            {
                                status = "Pending",
                                role = with_read_access.role_id,
                                user_id = with_read_access.user_id,
                                flow_type = with_read_access.flow_type,
                                is_self = with_read_access.is_self
                            });
                        }
                        // The approver row's location string is compared with the requester's; "3"
                        // and "3" match, and by string equality a null on both sides also counts
                        // as equal.
                        if (with_read_access.access_level == "Location")
                        {
                            if (with_read_access.user_location == user_role.user_location)
                            {
                                return_steps.Add(new WorkflowStep()
                                {
                                    status = "Pending",
                                    role = with_read_access.role_id,
                                    user_id = with_read_access.user_id,
                                    flow_type = with_read_access.flow_type,
                                    is_self = with_read_access.is_self
                                });
                            }
                        }
                        else if (with_read_access.access_level == "Department")
                        {
                            // Keeps the approver if any row in the group carries a user_department
                            // found among the requester's departments; for example, rows with
                            // departments 4 and 7 and requester departments [7] give one match.
                            if (wfs.Join(user_departments, wfs => wfs.user_department, ud => ud, (wfs, ud) => ud).Any())
                            {
                                return_steps.Add(new WorkflowStep()
                                {
                                    status = "Pending",
                                    role = with_read_access.role_id,
                                    user_id = with_read_access.user_id,
                                    flow_type = with_read_access.flow_type,
                                    is_self = with_read_access.is_self
                                });
                            }
                        }
                        else if (with_read_access.access_level == "Custom")
                        {
                            // The location is stored as a string. A null or non-numeric value
                            // throws, which ends the whole request.
                            int user_location_parsed = int.Parse(user_role.user_location);

                            // Each row's custom entity id is tested against both the requester's
                            // department ids and the parsed location, so one id column serves both
                            // kinds of entity; entity 12 matches if the requester is in department
                            // 12 or at location 12.
                            if (wfs.Where(e => user_departments.Contains((int)e.role_custom_permission_entity)
                            || (int)e.role_custom_permission_entity == user_location_parsed).Any())
                            {
                                return_steps.Add(new WorkflowStep()
                                {
                                    status = "Pending",
                                    role = with_read_access.role_id,
                                    user_id = with_read_access.user_id,
                                    flow_type = with_read_access.flow_type,
                                    is_self = with_read_access.is_self
                                });
                            }
                        }

                    }
                }
                else
                {
                    // Non-role workflows keep the first row of each approver without any read or
                    // access-level check.
                    foreach (var wfs in get_approval_steps.GroupBy(e => e.user_id))
                    {
                        ApprovalWorkFlowStepsDTO entity = wfs.FirstOrDefault();
                        return_steps.Add(new WorkflowStep()
                        {
                            status = "Pending",
                            role = entity.role_id,
                            user_id = entity.user_id,
                            flow_type = entity.flow_type,
                            is_self = entity.is_self
                        });

                    }
                }

                // The Role branch can filter out every group, so an empty list is also turned into
                // null; callers therefore see null in every "no approvers" case.
                if (return_steps.Count == 0)
                {
                    return null;
                }
                else
                {
                    return return_steps;
                }



            }
            catch (Exception)
            {
                // A failure, bad data included, reaches the caller and is not taken for "no
                // approvers".
                throw;
            }
        }
    }
}
