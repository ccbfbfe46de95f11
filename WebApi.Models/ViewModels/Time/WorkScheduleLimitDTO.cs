namespace WebApi.Models.ViewModels.Time
{
    /// <summary>
    /// update_bit is 1 within the limit, and 2, 3 or 4 when the day, week or month limit is
    /// passed; times are in minutes.
    /// </summary>
    public class WorkScheduleLimitDTO
    {
        public int update_bit { get; set; }
        public double total_stop_tasks_time { get; set; }
        public double total_limit { get; set; }
    }
}
