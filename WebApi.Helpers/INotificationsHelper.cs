/*
 * Records one notification for a list of users in two saves: first the Notifications row, then one
 * User_Notifications link per user id pointing to it, all stamped with the active user and
 * company.
 */
using System.Collections.Generic;
using WebApi.Models.DataModels;
using WebApi.Models.DataModels.UserModels;
using System;
using WebApi.DataAccess.Data;

namespace WebApi.Helpers
{
    public interface INotificationsHelper
    {
        string addNotifications(List<int> userIds, string type,string sendOn,string subject, string description);
    }


    public class NotificationsHelper : INotificationsHelper
    {
        private readonly ApplicationDbContext _context;
        private readonly ActiveUser _activeUser;

        public NotificationsHelper(ApplicationDbContext context, ActiveUser activeUser)
        {
            _context = context;
            _activeUser = activeUser;
        }

        /// <summary>
        /// Saves one notification and a delivery row per recipient; "false" when there are none.
        /// </summary>
        public string addNotifications(List<int> userIds, string type, string sendOn, string subject, string description)
        {
            // An empty list saves nothing; a null list throws, and a repeated id gets one link row
            // per occurrence.
            if (userIds.Count == 0)
            {
                return "false";
            }
            // sendOn is parsed with the current culture, so a string that is not a date throws
            // before anything is saved.
            var notification = new Notifications
            {
                type = type,
                date = Convert.ToDateTime(sendOn),
                subject = subject,
                description = description,
                tenant_id = _activeUser.company_key,
                created_by = _activeUser.user_id,
                created_date = DateTime.Now,
            };
            _context.Notifications.Add(notification);
            // This first save fills notification.id, which the link rows below need.
            _context.SaveChanges();
            foreach (int user_id in userIds)
            {
                _context.User_Notifications.Add(new User_Notifications
                {
                    notification_id = notification.id,
                    user_id = user_id,
                    tenant_id = _activeUser.company_key,
                    created_by = _activeUser.user_id,
                    created_date = DateTime.Now,
                });
            }
            // The links go in a separate save; a failure here leaves the notification saved
            // without recipients.
            _context.SaveChanges();
            return "true";
        }
    }
}
