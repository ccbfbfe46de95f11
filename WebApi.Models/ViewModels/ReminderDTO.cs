/*
 * Request body naming a list of user ids, note text and one DateTime.
 */
using System;
using System.Collections.Generic;

namespace WebApi.Models.ViewModels
{
    public class ReminderDTO
    {
        public List<int> selectedUsers { get; set; }
        public string notes { get; set; }
        public DateTime date { get; set; }
    }

}
