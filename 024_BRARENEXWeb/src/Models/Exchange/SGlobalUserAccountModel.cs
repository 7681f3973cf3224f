using System.Collections.Generic;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// A user account of the organization, as the mailbox pages offer it in a drop-down.
    /// </summary>
    public class SGlobalUserAccountModel : SelectListItem
    {
        public string DisplayName { get; set; }
        public string TimeZone { get; set; }
        public string UserPrincipalName { get; set; }
        public int guid { get; set; }
    }
}
