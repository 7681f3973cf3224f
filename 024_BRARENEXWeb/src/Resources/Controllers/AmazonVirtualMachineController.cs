namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's Amazon virtual machines (AmazonVirtualMachineController, prefix
    /// "amazon/virtual-machines").
    /// </summary>
    public static class AmazonVirtualMachineController
    {
        public const string ListAmazonVirtualMachines = "amazon/virtual-machines";
        public const string AddAmazonVirtualMachine = "amazon/virtual-machines";
        public const string AmazonVirtualMachine = "amazon/virtual-machines/{virtualMachineId}";
        public const string AmazonVirtualMachineState = "amazon/virtual-machines/{virtualMachineId}/state";
        public const string AmazonVirtualMachineAction = "amazon/virtual-machines/{virtualMachineId}/{action}";
        public const string AmazonSnapShots = "amazon/virtual-machines/{virtualMachineId}/snapshots";
        public const string AmazonSnapShot = "amazon/virtual-machines/{virtualMachineId}/snapshots/{snapShotId}";
        public const string AmazonSnapShotDetail = "amazon/virtual-machines/snapshots/{snapShotId}";
        public const string AmazonOsTemplates = "amazon/os-templates";
    }
}
