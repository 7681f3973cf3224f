namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// Names of the back end's named routes.
    /// </summary>
    public static class ApiRoutes
    {
        /// <summary>
        /// Names of the routes that answer the default (list and detail) reads.
        /// </summary>
        public static class Defaults
        {
            public const string GetServerFtpSites = "GetServerFtpSites";
            public const string GetAllControlServersConfiguredOperations = "GetAllControlServersConfiguredOperations";
            public const string GetAllProvisioningServers = "GetAllProvisioningServers";
            public const string GetProvisioningServerDetails = "GetProvisioningServerDetails";
        }
    }
}
