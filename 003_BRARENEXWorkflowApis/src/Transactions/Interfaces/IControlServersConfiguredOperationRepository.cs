using BRARENEX.Workflow.Apis.Models.ControlServers;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// The operations configured on control servers: the operation, the operations it runs (its
    /// ingredients), the provisioning servers it runs for and the state of its tools.
    /// </summary>
    public interface IControlServersConfiguredOperationRepository
    {
        /// <summary>
        /// The operations configured on the control server (on the provisioning server too, when one is given).
        /// </summary>
        ControlServersConfiguredOperationsDto GetControlServerRequestType(ControlServersConfiguredOperationsDto operationsDto);

        ControlServers2ProvisioningServersDto GetAllProvisioningServersByControlServerId(ControlServersConfiguredOperationsDto operationsDto);

        /// <summary>
        /// The provisioning server of id operationsDto.ID that the control server serves.
        /// </summary>
        ControlServers2ProvisioningServerDto GetProvisioningServersDetails(ControlServersConfiguredOperationsDto operationsDto);

        /// <summary>
        /// Adds the operation (and its tools' state) and sets its new id in operationsDto.ID.
        /// </summary>
        void AddControlServerConfiguredOperation(ControlServersConfiguredOperationsDto operationsDto);

        void AddControlServersConfiguredOperationIngredient(ControlServersOperationDto ingredient);

        void AddControlServer2ConfiguredOperation(ControlServersConfiguredOperationsDto operationsDto);

        void UpdateControlServerConfiguredOperation(ControlServersConfiguredOperationsDto operationsDto);

        void UpdateControlServer2ConfiguredOperation(ControlServersConfiguredOperationsDto operationsDto);

        void DeleteControlServerConfiguredOperation(ControlServersConfiguredOperationsDto operationsDto);

        void DeleteControlServerConfiguredOperationIngredient(ControlServersConfiguredOperationsDto operationsDto);

        void DeleteControlServer2ConfiguredOperation(ControlServersConfiguredOperationsDto operationsDto);

        /// <summary>
        /// Gives every operation of the control server its setting of running for all provisioning servers.
        /// </summary>
        void UpdateAllControlServerOperation(int controlserverId);
    }
}
