namespace BRARENEX.Web.Common.Constants
{
    public static partial class Modules
    {
        /// <summary>
        /// The virtual machines' pages (VmController) and their web settings.
        /// </summary>
        public const int VirtualMachine = 1;
        public const int VmWebSettings = 2;
    }

    /// <summary>
    /// The page tool bars a module has.
    /// </summary>
    public static class PageNames
    {
        public const string Menu = "Menu";
    }

    /// <summary>
    /// The views the virtual machine pages render, by name (~/Views/Vm/…, ~/Views/Shared/…).
    /// </summary>
    public static class ViewPaths
    {
        public const string VmListView = "ListVms";
        public const string VmListViewForUser = "ListUserVms";
        public const string DialogResult = "_Result";
        public const string ListPublicGarvaren = "ListPublicIpAddresses";
    }

    /// <summary>
    /// The kinds of hypervisor an OS template is for (its broker type).
    /// </summary>
    public static class ConfigurationParameters
    {
        public const string Hyperv = "Hv";
    }

    /// <summary>
    /// The virtual machine web settings (by item name) that hide a part of the settings page.
    /// </summary>
    public static class ConfigurationItems
    {
        public const string UpgradeVmToPhysicalServer = "upgradevmtophysicalserver";
        public const string CreateVmOnPhysicalServerWorkFlow = "createvmonphysicalserverworkflow";
    }

    /// <summary>
    /// Headers and their values of a file the panel sends to be saved.
    /// </summary>
    public static class HttpRequestHeaders
    {
        public const string ContentDisposition = "Content-Disposition";
    }

    public static class ContentDispositions
    {
        public const string Attachment = "attachment";
    }

    /// <summary>
    /// Alerts of a page asked for what does not exist.
    /// </summary>
    public static class ErrorMessages
    {
        public static string VmNotFound => Localizer.T("list-vm", "VmNotFound");
    }
}
