/*
 * Request body naming a list of user ids, a reason text, and the start and end DateTime of the
 * period it covers.
 */
using System;
using System.Collections.Generic;

namespace WebApi.Models.ViewModels
{
    public class HistoryVoidDTO
    {
        public List<int> selectedUsers { get; set; }
        public string reason { get; set; }
        public DateTime periodStart { get; set; }
        public DateTime periodEnd { get; set; }

    }

}
