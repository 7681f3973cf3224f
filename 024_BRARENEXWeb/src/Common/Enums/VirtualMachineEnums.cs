using System.ComponentModel;

namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The quotas of a virtual machine's plan: what a quota setting or a quota value is of.
    /// </summary>
    public enum VmQuotas
    {
        UnDefined = 0,
        CpuId,
        NoOfCores,
        AdRamId,
        InternetSpeed,
        Ports,
        IopsPerSecond,
        UsedHdd,
        TotalHdd
    }

    /// <summary>
    /// The state of an entity's row: shown, hidden, or one that can't be removed; for an organization in a
    /// list filter, made (Active) or new (still being set up).
    /// </summary>
    public enum EntityStatus
    {
        Disabled = 0,
        Enabled = 1,
        Permanent = 2,
        Active = 1,
        New = 2
    }

    /// <summary>
    /// The panels whose settings and administrators are kept apart.
    /// </summary>
    public enum PanelId
    {
        VirtualCenter = 1
    }

    /// <summary>
    /// The hypervisor types a provider server runs.
    /// </summary>
    public enum HCOSTypes
    {
        WindowsHyperV = 1,
        VMware = 2
    }

    /// <summary>
    /// What a member of a server group is.
    /// </summary>
    public enum ClusterMemberType
    {
        Server = 1
    }

    /// <summary>
    /// A virtual machine id that names none.
    /// </summary>
    public enum VirtualMachines
    {
        Undefined = 0
    }

    /// <summary>
    /// What a snapshot form does.
    /// </summary>
    public enum SnapShotActionType
    {
        Save,
        Apply,
        Delete
    }

    /// <summary>
    /// The days the weekly report of the virtual machines can be sent on.
    /// </summary>
    public enum WeeklyReports
    {
        [Description("Sunday")] Sunday = 0,
        [Description("Monday")] Monday,
        [Description("Tuesday")] Tuesday,
        [Description("Wednesday")] Wednesday,
        [Description("Thursday")] Thursday,
        [Description("Friday")] Friday,
        [Description("Saturday")] Saturday
    }

    /// <summary>
    /// The outcome of a file the asynchronous upload control sent, as its script reads it.
    /// </summary>
    public enum AsyncFileUploadStatus
    {
        uploadsucceed,
        uploadfailed
    }

    /// <summary>
    /// The order a jQuery DataTables grid asks its rows in (sSortDir_0).
    /// </summary>
    public enum JqueryDataTableSortDirection
    {
        None,
        Ascending,
        Descending
    }
}
