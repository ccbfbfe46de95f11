namespace WebApi.Models.ViewModels
{
    /// <summary>
    /// Features whose rights are granted per role; each value is the stored permission_id.
    /// </summary>
    public enum Permissions
    {
        edit_time_request = 1,
        time_off_request = 2,
        flex_time_request = 3,
        over_time_request = 4,
        evaluation = 5,
    }
}
