namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// States a cloud virtual machine reports.
    /// </summary>
    public static class VirtualMachineStatuses
    {
        /// <summary>
        /// The machine is running.
        /// </summary>
        public const string Online = "Online";

        /// <summary>
        /// The machine is suspended.
        /// </summary>
        public const string Suspended = "Suspended";
    }
}
