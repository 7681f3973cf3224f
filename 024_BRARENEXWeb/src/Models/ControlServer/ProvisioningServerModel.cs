namespace BRARENEX.Web.Models.ControlServer
{
    public class ProvisioningServerModel : BRARENEX.Web.Models.Shared.StatusModel
    {
        /// <summary>
        /// One provisioning server row; ServerId identifies it, the other fields are for display.
        /// </summary>
        public int ServerId {get ;set ;}public string ProvisioningServerDisplayName {get ;set ;}public string ProvisioningServerIP {get ;set ;}public int ApiUserId {get ;set ;}

        /// <summary>
        /// The control server that provisions it, and which of its operations the page shows.
        /// </summary>
        public int ControlServerId { get; set; }
        public string Flag { get; set; }
    }
}
