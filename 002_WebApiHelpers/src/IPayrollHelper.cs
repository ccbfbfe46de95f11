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

}
