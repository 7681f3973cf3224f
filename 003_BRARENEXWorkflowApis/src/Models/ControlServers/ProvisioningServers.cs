/*
 * Provisioning server models: a single-server entry, a list wrapper with a TotalRecords count, and
 * paged search input carrying a Flag and a control server id.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ControlServers
{
    public class ProvisioningServerDto : StatusDto
    {
        public int ServerId { get; set; }

        public string ProvisioningServerDisplayName { get; set; }

        public string ProvisioningServerIP { get; set; }

        /// <summary>
        /// [IgnoreDataMember] leaves ApiUserId out when the object is written by a data-contract
        /// serializer.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }

    public class ProvisioningServersDto : StatusDto
    {
        /// <summary>
        /// The constructor sets nothing, so ProvisioningServers stays null until it is assigned.
        /// </summary>
        public ProvisioningServersDto()
        {
        }

        public IList<ProvisioningServerDto> ProvisioningServers { get; set; }

        public int TotalRecords { get; set; }
    }

    public class ProvisioningServersSearchDto : PaginationDto
    {
        public string Flag { get; set; }

        public int ControlServerId { get; set; }
    }
}
