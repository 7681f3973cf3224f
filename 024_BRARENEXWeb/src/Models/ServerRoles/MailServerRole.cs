/*
 * Holds the form data for one mail server role: its identity, connection settings, admin
 * credentials, install paths and DSN details for several mail server types. A single model covers
 * every type, so the validation attributes decide which fields matter: ServerIp is always
 * required, while AdminUser, AdminPassword and MerakIpBinding are required only for the matching
 * SelectedMailServerType. Each confirmation field is checked against its password.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class MailServerRole
    {
        public int ServerId { get; set; }
        public int RoleId { get; set; }
        public string Platform { get; set; }
        public string Status { get; set; }
        public string ServerStatus { get; set; }
        public bool IsActiveDirectory { get; set; }
        public bool IsLoggingEnabled { get; set; }
        public string ServerType { get; set; }
        public string SmtpDomainName { get; set; }
        public int SmtpPort { get; set; }
        /// <summary>
        /// Supplies the dropdown options. The posted choice lands in SelectedMailServerType, which
        /// the RequiredIf rules below compare against.
        /// </summary>
        public SelectList MailServerTypes { get; set; }
        public string SelectedMailServerType { get; set; }
        public string Port { get; set; }
        public bool IsHttps { get; set; }
        [LocalizedRequired("mail-server", "JS1")]
        public string ServerIp { get; set; }
        public string MailAccessUrl { get; set; }
        /// <summary>
        /// Required only when SelectedMailServerType equals "smartermail". For any other type it
        /// may be left empty.
        /// </summary>
        [RequiredIf("SelectedMailServerType", Operator.EqualTo, "smartermail", "mail-server", "JS3")]
        public string AdminUser { get; set; }
        /// <summary>
        /// AllowHtml lets the posted password contain characters such as "&lt;" that MVC request
        /// validation would otherwise reject. UIHint selects the password editor template.
        /// </summary>
        [AllowHtml]
        [UIHint("Password")]
        [RequiredIf("SelectedMailServerType", Operator.EqualTo, "smartermail", "mail-server", "JS11")]
        public string AdminPassword { get; set; }
        [AllowHtml]
        [EqualTo("AdminPassword", "mail-server", "JS10")]
        [UIHint("Password")]
        public string ConfirmAdminPassword { get; set; }

        public string MailAdminUrl { get; set; }
        /// <summary>
        /// Required only when SelectedMailServerType equals "icewarp".
        /// </summary>
        [RequiredIf("SelectedMailServerType", Operator.EqualTo, "icewarp", "mail-server", "JS3")]
        public string MerakIpBinding { get; set; }
        public string InstallPath { get; set; }
        public string Database { get; set; }
        public string ListAdministrator { get; set; }
          
        public string ConfFilePath { get; set; }
        public string MailPidFile { get; set; }
        public string MailServiceFile { get; set; }
        public string SmtpAuthentication { get; set; }
        public string VpopHomeDirectory { get; set; }
        public string QmailHomeDirectory { get; set; }
        public string DovecotConfFile { get; set; }
        public string DovecotServiceFile { get; set; }
        public string ExternalDllPath { get; set; }

        [AllowHtml]
        [UIHint("Password")]
        public string DsnPassword { get; set; }
        /// <summary>
        /// Must match DsnPassword. It needs the same AllowHtml as DsnPassword so that both values
        /// reach the comparison.
        /// </summary>
        [AllowHtml]
        [UIHint("Password")]
        [EqualTo("DsnPassword", "mail-server", "JS10")]
        public string ConfirmDsnPassword { get; set; }

        public string MDaemonPort { get; set; }
        public string VirtualDirPath { get; set; }
        public string DsnName { get; set; }
        public string RootAddress { get; set; }
        public string SystemDsn { get; set; }
        public string DsnUsername { get; set; }
    }
}
