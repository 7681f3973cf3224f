/*
 * Plain data models describe the database and mail server roles a workflow is set up with. The
 * models contain no logic of their own; what they enforce comes from the attributes on their
 * properties. Required, IPAddress and RequiredIf express the checks, and Encrypt marks the
 * password fields. MailServerRole combines settings for several mail server kinds in one class.
 * Its SelectedMailServerType property decides which of the conditional requirements apply.
 */
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    /// <summary>
    /// Every property except DatabasePath carries Required, so only DatabasePath may be left empty.
    /// IpAddress must also pass the IPAddress check, and AdminPassword is marked with Encrypt.
    /// </summary>
    public class SqlInstance
    {
        [Required]
        public string ServerName { get; set; }
        public string DatabasePath { get; set; }
        [Required]
        [IPAddress]
        public string IpAddress { get; set; }
        [Required]
        public string Port { get; set; }
        [Required]
        public string AdminName { get; set; }
        [Required]
        [Encrypt]
        public string AdminPassword { get; set; }
    }
    /// <summary>
    /// Same shape and rules as SqlInstance, with the optional InstallPath in place of DatabasePath.
    /// </summary>
    public class MySqlInstance
    {
        [Required]
        public string ServerName { get; set; }
        public string InstallPath { get; set; }
        [IPAddress]
        [Required]
        public string IpAddress { get; set; }
        [Required]
        public string Port { get; set; }
        [Required]
        public string AdminName { get; set; }
        [Required]
        [Encrypt]
        public string AdminPassword { get; set; }
    }
    public class MailServerRole {
        /// <summary>
        /// The RequiredIf attributes below compare this value as a string. For example,
        /// "smartermail" brings in AdminUser and AdminPassword, and only "icewarp" brings in
        /// MerakIpBinding.
        /// </summary>
        public string SelectedMailServerType { get; set; }
        /*
         *
         *
            General Properties
         * 
         * 
         */
        public string Port { get; set; }
        /// <summary>
        /// The Windows mail server's setup as the role's settings page gives it (its server type, SMTP domain and port,
        /// whether it is in a domain and logs).
        /// </summary>
        public string ServerType { get; set; }
        public string SmtpDomainName { get; set; }
        /// <summary>
        /// Unlike the string Port fields, this is an int, so an unset SmtpPort reads as 0.
        /// </summary>
        public int SmtpPort { get; set; }
        public bool IsActiveDirectory { get; set; }
        public bool IsLoggingEnabled { get; set; }
        /// <summary>
        /// The getter always returns true and the setter discards its value, so assigning false,
        /// including during deserialization, has no effect.
        /// </summary>
        public bool IsHttps { get { return true; } set { } }
        /// <summary>
        /// ServerIp is the only unconditionally required property of this class.
        /// </summary>
        [Required]
        public string ServerIp { get; set; }
        public string MailAccessUrl { get; set; }
        public string MailAdminUrl { get; set; }

        /*
         * 
         * 
         * 
         * Merak Mail Server properties
         * 
         * 
         * 
         */
        [RequiredIf("SelectedMailServerType", Operator.EqualTo, "icewarp")]
        public string MerakIpBinding { get; set; }

        //iceWrap Properties
        public string Enabled { get; set; }
        public string Name { get; set; }
        public string MDaemonPort { get; set; }
        public string DsnName { get; set; }
        public string Database { get; set; }


        /*
         * 
         * 
         * 
         * 
         *      Smarter Mail Properties
         * 
         * 
         * 
         */
        [RequiredIf("SelectedMailServerType", Operator.EqualTo, "smartermail")]
        public string AdminUser { get; set; }

        /// <summary>
        /// Shares AdminUser's condition, so both are demanded together for "smartermail".
        /// </summary>
        [Encrypt]
        [RequiredIf("SelectedMailServerType", Operator.EqualTo, "smartermail")]
        public string AdminPassword { get; set; }

        public string VirtualDirPath { get; set; }
        public string InstallPath { get; set; }
        public string RootAddress { get; set; }


        /*
         * 
         * 
         * 
         * 
         *  Qmail server properties
         * 
         * 
         * 
         */
        public string ListAdministrator { get; set; }
        public string ConfFilePath { get; set; }
        public string MailPidFile { get; set; }
        public string MailServiceFile { get; set; }
        public string SmtpAuthentication { get; set; }
        public string VpopHomeDirectory { get; set; }
        public string QmailHomeDirectory { get; set; }
        public string DovecotConfFile { get; set; }
        public string DovecotServiceFile { get; set; }



        /*
         * 
         * 
         * 
         * Hmail Server properties
         * 
         * 
         * 
         * 
         * 
         * 
         */

        public string ExternalDllPath { get; set; }

        public string SystemDsn { get; set; }
        public string DsnUsername { get; set; }

        /// <summary>
        /// Marked with Encrypt, but carries no requirement, so it may stay null.
        /// </summary>
        [Encrypt]
        public string DsnPassword { get; set; }

    }
}
