namespace BRARENEX.Web.Models.ControlServer
{
    public class SaveControlServersModel : ControlServersConfiguredOperationsModel
    {
        /// <summary>
        /// ForAllProvisioningServers starts true, so a save applies to every provisioning server
        /// unless the form posts false.
        /// </summary>
        public string Flag {get ;set ;}public int ControlServerId {get ;set ;}public int ServerId {get ;set ;}public bool ForAllProvisioningServers {get ; set ;} = true;public int ProvisioningServerId {get ;set ;}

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

        /// <summary>
        /// The configured operation's id (0 for a new one).
        /// </summary>
        public int BackupRepositoryId { get; set; }
        public string ProvisioningServerIP { get; set; }
        public string ProvisioningServerName { get; set; }

        #endregion
    }
}
