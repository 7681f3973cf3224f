namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// How a list page shows its entities.
    /// </summary>
    public enum GridListType
    {
        Grid,
        List
    }

    /// <summary>
    /// The actions the back end runs on a cloud machine.
    /// </summary>
    public enum ProcessActions
    {
        PowerOn,
        ShutDown,
        Reboot,
        Delete
    }

    /// <summary>
    /// The power actions a machine's widget offers.
    /// </summary>
    public static class VmActionList
    {
        public enum VmActions
        {
            PowerOn = 1,
            PowerOff = 2,
            Reset = 3
        }
    }

    /// <summary>
    /// Where the package of a transferred machine comes from.
    /// </summary>
    public enum PackageChannel
    {
        Internal = 0,
        External = 1
    }

    /// <summary>
    /// The events of a cloud machine's control widget.
    /// </summary>
    public enum CloudVmActions
    {
        PowerOn,
        PowerOff,
        Reboot,
        Snapshot
    }
}
