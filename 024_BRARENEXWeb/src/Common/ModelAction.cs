namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Operations that can be running on a resource, such as a virtual machine's power and
    /// snapshot actions; a model's ActionType names one of them.
    /// </summary>
    public enum ModelAction
    {
        None,
        Start,
        StartToEditDisk,
        Stop,
        Save,
        Shutdown,
        Restart,
        ReStart,
        RestartPowerDown,
        RestartPowerOn,
        PowerDown,
        PowerOn,
        ListSnapshots,
        TakeSnapshot,
        RemoveSnapshot,
        ResetToLastSnapshot
    }
}
