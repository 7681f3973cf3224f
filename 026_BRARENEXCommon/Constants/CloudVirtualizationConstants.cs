namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Provider keys of the cloud virtualization providers and the names they are shown under.
    /// </summary>
    public static class CloudVirtualizationConstants
    {
        /// <summary>
        /// Provider key of Microsoft Azure.
        /// </summary>
        public const string Azure = "Azure";

        /// <summary>
        /// Display name of Microsoft Azure.
        /// </summary>
        public const string MicrosoftAzure = "Microsoft Azure";

        /// <summary>
        /// Provider key of CloudStack.
        /// </summary>
        public const string Cloudstack = "Cloudstack";

        /// <summary>
        /// Display name of CloudStack.
        /// </summary>
        public const string CloudStack = "CloudStack";

        /// <summary>
        /// Provider key of VMware.
        /// </summary>
        public const string VMWare = "VMWare";

        /// <summary>
        /// Display name of VMware.
        /// </summary>
        public const string VmWare = "VMware";
    }
}
