/*
 * Describes one organization's sync entry: the organization, its mailbox database and server role,
 * plus three sync flags that each default to true.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class OrganizationSyncDto: StatusDto 
    {
        public int OrganizationId { get; set; }

        public int MailboxDatabaseId { get; set; }

        public string MailboxDatabaseName { get; set; }

        public string SystemName { get; set; }

        /// <summary>
        /// FirstMailbox and OUPath are skipped by serializers that honor IgnoreDataMember, so such
        /// payloads neither carry nor return them.
        /// </summary>
        [IgnoreDataMember]
        public string FirstMailbox { get; set; }

        public int ServerRoleId { get; set; }

        public bool IsResourceSync { get; set; } = true;

        public bool IsADSync { get; set; } = true;

        public bool IsDatabaseSync { get; set; } = true;

        [IgnoreDataMember]
        public string OUPath { get; set; }
    }
}
