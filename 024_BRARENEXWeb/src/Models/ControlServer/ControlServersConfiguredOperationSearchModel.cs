namespace BRARENEX.Web.Models.ControlServer
{
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// Control Servers Configured Operation Search Model
    /// </summary>
    public class ControlServersConfiguredOperationSearchModel : PaginationModel
    {
        /// <summary>
        /// Gets or sets Flag.
        /// </summary>
        public string Flag { get; set; }

        /// <summary>
        /// Gets or sets ControlServerId.
        /// </summary>
        public int ControlServerId { get; set; }

        /// <summary>
        /// Gets or sets ServerId.
        /// </summary>
        public int ServerId { get; set; }

        #region A provisioning server configured on the control server

        /// <summary>
        /// The control server (the panel's server that runs the operations).
        /// </summary>
        public string HCServerIP { get; set; }
        public int HCServerId { get; set; }
        public string HCServerName { get; set; }

        /// <summary>
        /// The operation run for the provisioning server (its name), whether it runs, where it
        /// writes, how many days it keeps and when it last ran.
        /// </summary>
        public string BackupType { get; set; }
        public bool ActiveStatus { get; set; }
        public string BackupLocationPath { get; set; }
        public int RetentionDays { get; set; }
        public System.DateTime? LastRunTime { get; set; }

        public int ProvisioningServerId { get; set; }
        public string ProvisioningServerIP { get; set; }
        public string ProvisioningServerName { get; set; }

        #endregion
    }
}
