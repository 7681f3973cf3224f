using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// Update payload for sync settings; unlike OrganizationSyncModel it has no display text and no
    /// database sync or selection mode fields.
    /// </summary>
    public class ExgUpdateOrganizationSyncModel 
    {
        public bool IsADSync { get; set; }
        public bool IsResourceSync { get; set; }
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
        public int MailboxDatabaseId { get; set; }
        public string MailboxDatabaseName { get; set; }
    }
}
