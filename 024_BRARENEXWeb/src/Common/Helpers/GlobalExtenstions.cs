using System;
using System.DirectoryServices;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// Checks the panel's settings make against the services they name.
    /// </summary>
    public static class GlobalExtenstions
    {
        /// <summary>
        /// True when the directory's root OU can be read on the domain controller (this machine's
        /// directory when none is named) with the administrator's credentials; else false, with the
        /// directory's answer in message.
        /// </summary>
        public static bool CheckActiveDirectoryConnectivity(string domainController, string adAdmin, string password, string rootOu, ref string message)
        {
            try
            {
                var path = "LDAP://" + (string.IsNullOrEmpty(domainController) ? string.Empty : domainController + "/") + rootOu;
                using (var entry = new DirectoryEntry(path, adAdmin, password))
                {
                    entry.RefreshCache();
                    return true;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }
    }
}
