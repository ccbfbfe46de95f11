using System.Collections.Generic;
using WebApi.Models.DataModels;
using WebApi.Models.DataModels.UserModels;

namespace WebApi.Helpers
{
    public interface INotificationsHelper
    {
        /// <summary>
        /// userIds lists the recipients; sendOn is passed as a string.
        /// </summary>
        string addNotifications(List<int> userIds, string type,string sendOn,string subject, string description);
    }
}
