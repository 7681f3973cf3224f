/*
 * Carries a request to change an organization's directory and resource sync settings; both sync
 * flags are true unless the caller sets them.
 */
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExgUpdateOrganizationADSyncDto
    {
        public bool IsADSync { get; set; } = true;
        public bool IsResourceSync { get; set; } = true;
        public int OrganizationId { get; set; }
        public int ServerRoleId { get; set; }
        public string MailboxDatabaseName { get; set; }

        // added by api
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        /// <summary>
        /// Serializers that honor data-contract attributes skip these members, so their values are
        /// set on the server.
        /// </summary>
        [IgnoreDataMember]
        public string Flag { get; set; }
        [IgnoreDataMember]
        public int AddedBy { get; set; }
    }
}
