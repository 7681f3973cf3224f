using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.License
{
    /// <summary>
    /// The server and tenant levels the licence holds of a resource for an organization (0: none).
    /// </summary>
    public class ServerResourceLicenseDto : StatusDto
    {
        public int ServerLicenseLevel { get; set; }
        public int TenantLicenseLevel { get; set; }
    }

    /// <summary>
    /// The licence's state of each server of a platform, by server.
    /// </summary>
    public class ServerLicenseCheckDto : StatusDto
    {
        public Dictionary<string, string> Servers { get; set; }
    }

    /// <summary>
    /// The services an organization's licence holds.
    /// </summary>
    public class OrgResourceServicesDto : StatusDto
    {
        public List<OrgResourceServiceDto> Services { get; set; }
    }

    /// <summary>
    /// A service of an organization's licence and its state (0: valid).
    /// </summary>
    public class OrgResourceServiceDto
    {
        public string ServiceResource { get; set; }
        public int Status { get; set; }
    }
}
