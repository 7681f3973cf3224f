using System;
using System.Configuration;
using System.Linq;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// The application's settings, read from its Web.config appSettings. A key that is not set reads
    /// as the empty string (an empty list for StaticServerKeys).
    /// </summary>
    public static class ConfigManager
    {
        /// <summary>
        /// The address the product's service error mails come from; the "server not active"
        /// messages name it as the contact (appSettings "ServiceErrorMailFrom").
        /// </summary>
        public static string ServiceErrorMailFrom
        {
            get { return Read("ServiceErrorMailFrom"); }
        }

        /// <summary>
        /// The binding name of a server role that has no binding of its own: the server's admin
        /// service (appSettings "ServerAdminServiceHost").
        /// </summary>
        public static string ServerAdminServiceHost
        {
            get { return Read("ServerAdminServiceHost"); }
        }

        /// <summary>
        /// Keys of the servers with a fixed address, reached through their binding's IP rather than
        /// their VM guest's (appSettings "StaticServerKeys", comma separated).
        /// </summary>
        public static string[] StaticServerKeys
        {
            get
            {
                return Read("StaticServerKeys").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(k => k.Trim()).Where(k => k.Length > 0).ToArray();
            }
        }

        /// <summary>
        /// The expression (DynamicExpresso) that gives a tenant's remote environment from the text
        /// "parameters" ("tenant id,region") (appSettings "TenantRemoteEnvironment").
        /// </summary>
        public static string TenantRemoteEnvironment
        {
            get { return Read("TenantRemoteEnvironment"); }
        }

        /// <summary>
        /// The user name instances are reached with, stored encrypted with ArmDecryptKey
        /// (appSettings "InstanceAccessUserName").
        /// </summary>
        public static string InstanceAccessUserName
        {
            get { return Read("InstanceAccessUserName"); }
        }

        /// <summary>
        /// The password instances are reached with, stored encrypted with ArmDecryptKey
        /// (appSettings "InstanceAccessPassword").
        /// </summary>
        public static string InstanceAccessPassword
        {
            get { return Read("InstanceAccessPassword"); }
        }

        /// <summary>
        /// The key text the encrypted instance credentials are decrypted with
        /// (appSettings "ArmDecryptKey").
        /// </summary>
        public static string ArmDecryptKey
        {
            get { return Read("ArmDecryptKey"); }
        }

        /// <summary>
        /// The folder the websites' certificate requests and keys are kept in (appSettings
        /// "CertificateFolder"; the temporary folder's "certificates" when not set).
        /// </summary>
        public static string CertificateFolder
        {
            get
            {
                var folder = Read("CertificateFolder");
                return folder.Length > 0 ? folder : System.IO.Path.Combine(System.IO.Path.GetTempPath(), "certificates");
            }
        }

        /// <summary>
        /// A setting of the named name/value section of the configuration, else of appSettings (the
        /// auto sign-up's directory domain and sign-up endpoint, section "Security").
        /// </summary>
        public static string GetAppSetting(string key, string section)
        {
            var values = string.IsNullOrEmpty(section) ? null : ConfigurationManager.GetSection(section) as System.Collections.Specialized.NameValueCollection;
            return values?[key] ?? Read(key);
        }

        private static string Read(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? string.Empty;
        }
    }
}
