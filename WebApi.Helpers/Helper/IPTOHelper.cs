/*
 * Contract for leave credits: accruing credits from worked minutes returns the two float amounts
 * in Accrual_Information, and the other members decrease, increase or revert a user's leave
 * balance by type.
 */
using WebApi.DataAccess.Data;
using WebApi.Models.DataModels;
using WebApi.Models.DataModels.UserModels;

namespace WebApi.Helpers.Helper
{
    public struct Accrual_Information
    {
        public float pvt_accrual;
        public float pst_accrual;
    }
    struct Decrease_Information
    {
        public float pvt_decrease;
        public float pst_decrease;
    }
    public interface IPTOHelper
    {
        Accrual_Information AccrueCredits(int user_id, double total_minutes);
        /// <summary>
        /// Because this member is internal, it can only be reached from within its assembly.
        /// </summary>
        internal bool DecreaseCredits(int user_id, int total_minutes);
        float Calculate(string type, int total_hours, int after_hours, int accrual);
        string DecreaseLeaveBalance(int user_id, bool is_paid, string time_off_type, string type, double duration);
        string IncreaseLeaveBalance(int user_id, bool is_paid, string time_off_type, string type, float timeValue);
        void RevertRequest(int user_id, bool is_paid, string time_off_type, int duration);
    }
}
