/*
 * Response listing ControlServers2ProvisioningServerDto items with a total count, on top of
 * StatusDto's fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ControlServers
{
    public class ControlServers2ProvisioningServersDto : StatusDto
    {
        public IList<ControlServers2ProvisioningServerDto> ControlServers2ProvisioningServers { set; get; }
        public int TotalRecords { set; get; }
    }
}
