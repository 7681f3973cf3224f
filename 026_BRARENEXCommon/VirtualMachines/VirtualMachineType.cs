namespace BRARENEX.Common.VirtualMachines
{
    /// <summary>
    /// The platform a virtual machine runs on (its package level: 1 Hyper-V, 2 Amazon, 3 Azure).
    /// </summary>
    public enum VirtualMachineType
    {
        HyperV = 1,
        Amazon = 2,
        Azure = 3
    }
}
