/*
 * Adds owner, server and server-role filters and a sync flag to the inherited paging fields.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class OrganizationSyncSearchDto : PaginationDto
    { 
        public int OwnerId { get; set; }

        public int ServerId { get; set; }

        public int ServerRoleId { get; set; }

        /// <summary>
        /// Defaults to SyncFlags.All when the payload omits it.
        /// </summary>
        public string Flag { get; set; } = SyncFlags.All;

        /// <summary>
        /// Skipped by serializers that honor IgnoreDataMember.
        /// </summary>
        [IgnoreDataMember]
        public string RoleName { get; set; }
    }
}
