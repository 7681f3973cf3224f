using System.Collections.Generic;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// A domain the organization's mailboxes may take, as the mailbox pages offer it (the default one preselected).
    /// </summary>
    public class Office365DomainAndDisplayNameModel
    {
        public string Office365DomainName { get; set; }
        public string DisplayName { get; set; }
        public bool IsDefault { get; set; }
    }
}
