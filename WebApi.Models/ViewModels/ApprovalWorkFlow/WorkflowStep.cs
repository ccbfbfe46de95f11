namespace WebApi.Models.ViewModels.ApprovalWorkFlow
{
    public class WorkflowStep
    {
        public string status { get; set; }
        public int? role { get; set; }
        public int user_id { get; set; }
        public string flow_type { get; set; }
        public bool is_self { get; set; }
    }

    /// <summary>
    /// Row of the ApprovalWorkFlowSteps procedure; an approver can come back once per department
    /// or custom entity.
    /// </summary>
    public class ApprovalWorkFlowStepsDTO
    {
        public int user_id { get; set; }
        public int? role_id { get; set; }
        public string flow_type { get; set; }
        public bool is_self { get; set; }
        public bool? read { get; set; }
        public string access_level { get; set; }
        public string user_location { get; set; }
        public int user_department { get; set; }
        public int? role_custom_permission_entity { get; set; }
    }
}
