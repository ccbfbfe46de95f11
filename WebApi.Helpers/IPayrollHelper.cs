using WebApi.DataAccess.Data;
using WebApi.Models;
using WebApi.Models.DataModels;

namespace WebApi.Helpers
{
    public interface IPayrollHelper
    {

        /// <summary>
        /// The rate is applied to a duration in minutes.
        /// </summary>
        float CalculatePayment(string payroll_type, string payroll_period, string payroll_status, float payroll_rate, float minutes);
    }


    public class PayrollHelper : IPayrollHelper
    {
        /// <summary>
        /// "Per Hour" pays the rate for each hour worked; any other type is a fixed pay for its
        /// period. A payroll that is not "enabled" pays nothing.
        /// </summary>
        public float CalculatePayment(string payroll_type, string payroll_period, string payroll_status, float payroll_rate, float minutes)
        {
            if (payroll_status != "enabled")
            {
                return 0;
            }
            if (payroll_type == "Per Hour")
            {
                return payroll_rate * minutes / 60;
            }
            return payroll_rate;
        }
    }
}
