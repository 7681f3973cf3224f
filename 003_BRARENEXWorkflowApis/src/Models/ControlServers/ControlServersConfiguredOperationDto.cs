using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.ControlServers
{
    public class ControlServersConfiguredOperationsDto : BRARENEX.Workflow.Apis.Models.Shared.StatusDto
    {
        public IList<ControlServersOperationDto> ControlServersConfiguredOperation { get; set; }
        public int ControlServerId { get; set; }

        public int ServerId { get; set; }

        public string Flag { get; set; }

        /// <summary>
        /// Defaults to true when the request leaves it out.
        /// </summary>
        public bool ForAllProvisioningServers { get; set; } = true;

        /// <summary>
        /// IgnoreDataMember keeps this out of data-contract serialization, so it is set server-side
        /// rather than read from the request.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        /// <summary>
        /// Count of all matching rows, not just those in this list.
        /// </summary>
        public int TotalRecords { get; set; }
    }

    public class ControlServersConfiguredOperationDto : ControlServersOperationDto
    {
        public int ControlServerId { get; set; }

        public int ServerId { get; set; }

        public bool ForAllProvisioningServers { get; set; } = true;
    }
}
