/*
 * Carries organization sync settings as plain settable properties with no logic or validation.
 * Besides the AD and resource sync flags and the ids, it holds three mailbox slots, primary, DD
 * and archive. Each slot has a server id, a description, a database reference and a database name,
 * and each has its own option list for choosing the server.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExgUpdateOrganizationSyncModel 
    {
        public bool IsADSync { get; set; }
        public bool IsResourceSync { get; set; }
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
        public int MailboxDatabaseId { get; set; }
        public string MailboxDatabaseName { get; set; }

        /// <summary>
        /// The organization and its primary, DD and archive mailbox servers and databases as the
        /// edit page shows them, with the servers it offers.
        /// </summary>
        public string OrganizationName { get; set; }
        public string Subdomain { get; set; }
        public string DistinguishedName { get; set; }
        public int PrimaryMailBoxServer { get; set; }
        public string PrimaryMailBoxDescription { get; set; }
        public string PrimaryMailBoxDBRef { get; set; }
        public string PrimaryMailBoxDatabaseName { get; set; }
        /// <summary>
        /// The primary and archive slots carry a sync status as a raw int, and the DD slot has
        /// none.
        /// </summary>
        public int PrimarySyncStatus { get; set; }
        public int DDMailBoxServerId { get; set; }
        public string DDMailBoxDescription { get; set; }
        public string DDMailboxDatabaseRef { get; set; }
        public string DDMailBoxDatabase { get; set; }
        /// <summary>
        /// Nullable, unlike the primary and DD server ids, which read 0 when unset.
        /// </summary>
        public int? ArchiveMailBoxServer { get; set; }
        public string ArchiveMailBoxDescription { get; set; }
        public string ArchiveMailBoxDBRef { get; set; }
        public string ArchiveDatabaseName { get; set; }
        public int ArchiveSyncStatus { get; set; }
        /// <summary>
        /// These option lists stay null until they are set.
        /// </summary>
        public System.Collections.Generic.List<BRARENEX.Web.Models.Shared.AyncComboboxDataOptionModel> PrimaryMailboxServers { get; set; }
        public System.Collections.Generic.List<BRARENEX.Web.Models.Shared.AyncComboboxDataOptionModel> DDMailboxServers { get; set; }
        public System.Collections.Generic.List<BRARENEX.Web.Models.Shared.AyncComboboxDataOptionModel> ArchiveMailboxServers { get; set; }
    }
}
