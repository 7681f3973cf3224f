namespace BRARENEX.Web.Models.ControlServer
{
    using System.Collections.Generic;
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// Control Servers2 Provisioning Servers Model.
    /// </summary>
    public class ControlServers2ProvisioningServersModel : PaginationModel
    {
        /// <summary>
        /// Gets or sets ControlServers2ProvisioningServers.
        /// </summary>
        public IList<ControlServers2ProvisioningServerModel> ControlServers2ProvisioningServers { get; set; }

        /// <summary>
        /// Gets or sets total records.
        /// </summary>
        public int TotalRecords { get; set; }

        /// <summary>
        /// Gets or sets ControlServerId.
        /// </summary>
        public int ControlServerId { get; set; }
    }
}
