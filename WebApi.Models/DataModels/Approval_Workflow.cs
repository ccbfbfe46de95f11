namespace WebApi.Models.DataModels
{
    /// <summary>
    /// type "Role" names approvers by role; any other type names them by user.
    /// </summary>
    public class Approval_Workflow : BaseEntity
    {
        public string type { get; set; }
    }

    /// <summary>
    /// One approver step of a workflow, in id order: role_id for a "Role" workflow, else user_id.
    /// </summary>
    public class Approval_Workflow_Steps : BaseEntity
    {
        public int approval_workflow_id { get; set; }
        public int? role_id { get; set; }
        public int? user_id { get; set; }
        public string flow_type { get; set; }
        public bool is_self { get; set; }
    }
}
