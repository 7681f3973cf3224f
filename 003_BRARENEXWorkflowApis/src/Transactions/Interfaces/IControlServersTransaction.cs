using BRARENEX.Workflow.Apis.Models.ControlServers;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Control servers, their credentials and the provisioning servers behind them.
    /// </summary>
    public interface IControlServersTransaction
    {
        ControlServerDto AddUpdateControlServer(ControlServerDto controlserver);

        ControlServerDto GetControlServerDetails(int controlserverId);

        ControlServersDto GetAllControlServers(ControlServersSearchDto serversSearch);

        Models.Shared.StatusDto UpdateControlServerCredentials(ControlServerCredentialsUpdateDto updateCredentialsDto);
        Models.Shared.StatusDto UpdateControlServer(ControlServerUpdateDto controlserverUpdateDto);

        ProvisioningServersDto GetProvisioningServers(ProvisioningServersSearchDto serversSearch);

        /// <summary>
        /// Looks up the control server credentials for the given provisioning server id.
        /// </summary>
        ControlServerDto GetControlServerToServerCredentials(int serverid);

        /// <summary>
        /// Deletes the control server with the operations configured on it (the panel's delete).
        /// </summary>
        Models.Shared.StatusDto DeleteControlServer(int controlserverId);
    }
}
