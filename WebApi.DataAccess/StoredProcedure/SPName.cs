/*
 * Procedure names for ISP_Call.ReturnList; each must match the name created in the database.
 */
namespace WebApi.DataAccess.StoredProcedure
{
    public static class SPName
    {
        public const string ApprovalWorkFlowSteps = "ApprovalWorkFlowSteps";
    }
}
