using System;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// The account a system's file and folder operations run as, for the logs of a refused or failed
    /// operation.
    /// </summary>
    public static class SecurityHelper
    {
        /// <summary>
        /// The account the named system (this program) runs as: its domain and user name.
        /// </summary>
        public static string GetUsernameFromConfigs(string systemName)
        {
            return systemName + ": " + System.Environment.UserDomainName + @"\" + System.Environment.UserName;
        }
    }
}
