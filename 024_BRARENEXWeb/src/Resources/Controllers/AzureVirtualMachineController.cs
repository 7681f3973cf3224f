namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's Azure virtual machines (AzureVirtualMachineController, prefix
    /// "azure/virtual-machines").
    /// </summary>
    public static class AzureVirtualMachineController
    {
        public const string AzureVirtualMachines = "azure/virtual-machines";
        public const string AzureVirtualMachine = "azure/virtual-machines/{virtualMachineId}";
        public const string AzureVirtualMachineState = "azure/virtual-machines/{virtualMachineId}/state";
        public const string AzureVirtualMachineAction = "azure/virtual-machines/{virtualMachineId}/{action}";
    }
}
