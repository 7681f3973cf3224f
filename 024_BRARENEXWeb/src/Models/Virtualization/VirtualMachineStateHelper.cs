namespace BRARENEX.Web.Models.Virtualization
{
    using BRARENEX.Web.Common;

    /// <summary>
    /// Badge colour for a machine state: running green, off or deleted red, paused, suspended or
    /// saved amber, a state in transition blue, unknown neutral.
    /// </summary>
    public static class VirtualMachineStateHelper
    {
        /// <summary>
        /// The <see cref="BadgeTypes"/> value (as int) for the state.
        /// </summary>
        public static int BadgeType(VirtualMachineStateModel state)
        {
            switch (state)
            {
                case VirtualMachineStateModel.Started:
                    return (int)BadgeTypes.Success;
                case VirtualMachineStateModel.Off:
                case VirtualMachineStateModel.Deleted:
                    return (int)BadgeTypes.Danger;
                case VirtualMachineStateModel.Paused:
                case VirtualMachineStateModel.Suspended:
                case VirtualMachineStateModel.Saved:
                    return (int)BadgeTypes.Warning;
                case VirtualMachineStateModel.Unknown:
                    return (int)BadgeTypes.Custom;
                default:
                    return (int)BadgeTypes.Info;
            }
        }
    }
}
