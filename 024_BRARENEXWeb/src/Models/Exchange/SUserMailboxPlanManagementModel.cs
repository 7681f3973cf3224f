using System.Collections.Generic;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// The mailbox plan management page's model.
    /// </summary>
    public class SUserMailboxPlanManagementModel
    {
        public bool CheckAction { get; set; }
    }
}
