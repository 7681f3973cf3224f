using BRARENEX.Workflow.Apis.Models.ControlServers;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
   /// <summary>
   /// Operations set up between control servers and provisioning servers.
   /// </summary>
   public interface IControlServersConfiguredOperationTransaction
    {
        ControlServersConfiguredOperationsDto GetAllControlServersConfiguredOperation(ControlServersConfiguredOperationSearchDto serversSearch);

        ControlServers2ProvisioningServersDto GetAllProvisioningServers(ControlServers2ProvisioningServerSearchDto serversSearch);

        StatusDto AddUpdateControlServerConfiguredOperation(ControlServersConfiguredOperationsDto csconfigoperation);

        StatusDto AddUpdateControlServerGeneralOperation(ControlServersConfiguredOperationsDto csconfigoperation);

        StatusDto DeleteControlServerConfiguredOperation(ControlServersConfiguredOperationSearchDto serversSearch);

        ControlServers2ProvisioningServerDto GetProvisioningServersDetails(int controlserverId, int serverid);

        /// <summary>
        /// Updates every operation for one control server at once.
        /// </summary>
        StatusDto UpdateAllControlServerOperation(int controlserverId);
        
    }
}
