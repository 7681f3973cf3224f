namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// Names the load balancer places resources by: role system names and customer settings.
    /// </summary>
    public static class ProvisioningConstants
    {
        /// <summary>
        /// The customer setting that turns automatic placement on ("on").
        /// </summary>
        public const string FriendlyNameAutoSettings = "AutoSettings";
        public const string APINode = "VM";
        public const int APINodeRoleId = 7;
        public const string DatabaseNode = "DBS";
        public const string WindowsOperatingSystem = "Windows";
    }
}
