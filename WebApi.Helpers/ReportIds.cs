/*
 * Fixed numeric ids for reports, and a separate enum of feature ids.
 */
namespace WebApi.Helpers
{
    public enum ReportIds
    {
        EDIT_TIME_REQUEST_REPORT = 20,
        TIME_OFF_REPORT = 21,
        ATTENDANCE = 22,
    }

    public enum features
    {
        EDIT_TIME_REQUEST_REPORT = 1,
    }
}
