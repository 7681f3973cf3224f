namespace BRARENEX.Web.Models.ControlServer
{
    public class SaveControlServersModel : ControlServersConfiguredOperationsModel
    {
        /// <summary>
        /// ForAllProvisioningServers starts true, so a save applies to every provisioning server
        /// unless the form posts false.
        /// </summary>
        public string Flag {get ;set ;}public int ControlServerId {get ;set ;}public int ServerId {get ;set ;}public bool ForAllProvisioningServers {get ; set ;} = true;public int ProvisioningServerId {get ;set ;}
    }
}
