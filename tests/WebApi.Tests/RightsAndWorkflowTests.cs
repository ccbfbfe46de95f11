/*
 * Tests PermissionHelper.Get and ApprovalWorkFlowHelper.GenerateApprovalWorkFlow against roles,
 * users and approval workflows that each test builds. Role saves a role with a time-off permission
 * row and, optionally, a custom entity; User links a user to a role, location, department and
 * time-off workflow; Workflow saves sequential steps that each name a role or a user. As the
 * expected approvers show, a smaller precedence number ranks higher.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using WebApi.DataAccess.Data.Repository;
using WebApi.Helpers.Helper;
using WebApi.Models.DataModels;
using WebApi.Models.DataModels.UserModels;
using WebApi.Models.ViewModels;
using Xunit;

namespace WebApi.Tests
{
    [Collection("database")]
    public class RightsAndWorkflowTests
    {
        private readonly DatabaseFixture _db;

        public RightsAndWorkflowTests(DatabaseFixture db)
        {
            _db = db;
        }

        /// <summary>
        /// A role with its time-off right and, for the "Custom" level, the entity it grants.
        /// </summary>
        private int Role(int precedence, string access_level, bool read = true, int custom_entity = 0)
        {
            var role = _db.Save(new Role { precedence = precedence });
            // The permission always allows create and leaves update unset, which the rights test
            // relies on.
            _db.Save(new Role_Permissions { role_id = role.id, permission_id = (int)Permissions.time_off_request, read = read, create = true, access_level = access_level });
            if (custom_entity != 0)
            {
                _db.Save(new Role_Custom_Permissions { role_id = role.id, entity = custom_entity });
            }
            return role.id;
        }

        private int User(int role_id, string location = "1", int department = 0, int? time_off_workflow = null)
        {
            var user = _db.Save(new User { role_id = role_id, user_location = location, time_off_request_workflow_id = time_off_workflow });
            if (department != 0)
            {
                _db.Save(new User_Departments { uid = user.user_id, depid = department });
            }
            return user.user_id;
        }

        private int Workflow(string type, params (int? role_id, int? user_id)[] steps)
        {
            var workflow = _db.Save(new Approval_Workflow { type = type });
            foreach (var (role_id, user_id) in steps)
            {
                _db.Save(new Approval_Workflow_Steps { approval_workflow_id = workflow.id, role_id = role_id, user_id = user_id, flow_type = "Sequential" });
            }
            return workflow.id;
        }

        private int[] Approvers(int user_id, Permissions permissions = Permissions.time_off_request)
        {
            using var db = _db.NewContext();
            // Blocks on the task through Result and gives null when the helper's result is null;
            // an exception surfaces wrapped by Result.
            return new ApprovalWorkFlowHelper(db, new SP_Call(db)).GenerateApprovalWorkFlow(user_id, permissions).Result?.Select(s => s.user_id).ToArray();
        }

        private JObject Right(int user_id)
        {
            var right = new PermissionHelper(_db.NewContext()).Get(user_id, Permissions.time_off_request);
            // Serializing to a JObject lets the asserts read the right by its JSON property names.
            return right == null ? null : JObject.FromObject(right);
        }

        [Fact]
        public void PermissionGetGivesTheRoleRights()
        {
            var right = Right(User(Role(1, "All")));
            // update is false because Role never sets it, and customPermission is null for a
            // non-Custom level.
            Assert.Equal((true, true, false, "All"), ((bool)right["create"], (bool)right["read"], (bool)right["update"], (string)right["access_level"]));
            Assert.Equal(JTokenType.Null, right["customPermission"].Type);
        }

        [Fact]
        public void PermissionGetListsCustomEntitiesAndNeedsARole()
        {
            var right = Right(User(Role(1, "Custom", custom_entity: 12)));
            Assert.Equal(new[] { 12 }, right["customPermission"].Select(c => (int)c["entity"]));
            // A role id with no saved role gives no right at all.
            Assert.Null(Right(User(role_id: 987654)));
        }

        [Fact]
        public void RoleWorkflowGivesTheHigherRankedApproversInStepOrder()
        {
            var manager = Role(1, "All");
            var junior = Role(9, "All");
            var first = User(manager);
            var second = User(manager);
            User(junior);
            var requester = User(Role(5, "All"), time_off_workflow: Workflow("Role", (junior, null), (manager, null)));
            // Only the two users of the precedence-1 role come back, in creation order; the junior
            // role at precedence 9, against the requester's 5, adds nobody even though its step
            // comes first.
            Assert.Equal(new[] { first, second }, Approvers(requester));
        }

        [Fact]
        public void RoleWorkflowFiltersApproversByAccessLevel()
        {
            int location = Role(1, "Location"), department = Role(1, "Department"), custom = Role(1, "Custom", custom_entity: 11),
                otherCustom = Role(1, "Custom", custom_entity: 99), noRead = Role(1, "All", read: false);
            var sameLocation = User(location, "42");
            User(location, "43");
            var sameDepartment = User(department, department: 11);
            User(department, department: 13);
            var customToDepartment = User(custom);
            User(otherCustom);
            User(noRead);
            var requester = User(Role(5, "All"), "42", 11,
                Workflow("Role", (location, null), (department, null), (custom, null), (otherCustom, null), (noRead, null)));
            // Every candidate role has precedence 1: Location keeps users at the requester's
            // location 42, Department keeps users in department 11, Custom keeps users when its
            // entity 11 matches the requester's department, and roles with entity 99 or without
            // read rights yield none.
            Assert.Equal(new[] { sameLocation, sameDepartment, customToDepartment }, Approvers(requester));
        }

        [Fact]
        public void OtherWorkflowsTakeTheNamedUsers()
        {
            var noRights = Role(9, "All", read: false);
            var first = User(noRights);
            var second = User(noRights);
            var requester = User(Role(5, "All"), time_off_workflow: Workflow("User", (null, second), (null, first)));
            // A User workflow returns the named users in step order, without checking their role's
            // rank or rights.
            Assert.Equal(new[] { second, first }, Approvers(requester));
            // Null comes back for a permission the requester has no workflow for, and an unknown
            // requester throws.
            Assert.Null(Approvers(requester, Permissions.edit_time_request));
            Assert.ThrowsAny<Exception>(() => Approvers(987654));
        }
    }
}
