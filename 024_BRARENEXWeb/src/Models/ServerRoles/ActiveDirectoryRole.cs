/*
 * View model for configuring an Active Directory server role in an MVC form. It holds connection
 * settings for Informix, MySQL, Oracle and SQL databases alongside the directory fields. Only
 * DomainController, HostName, ADAdmin and ADAdminPassword carry LocalizedRequired, each given the
 * "active-directory" section and a message key. The remaining fields carry no validation
 * attributes.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class ActiveDirectoryRole
    {
        public int ServerId { get; set; }
        public int RoleId { get; set; }
        public string Platform { get; set; }
        public string Status { get; set; }
        public string ServerStatus { get; set; }
        public string DbProvider { get; set; }
        public string InformixClientLocale { get; set; }
        public string InformixDatabaseName { get; set; }
        public string InformixHostIp { get; set; }
        public string InformixPassword { get; set; }
        /// <summary>
        /// The provider-specific ports (InformixPort, MySqlPort, OraclePort) are ints, while the
        /// general Port below is a string.
        /// </summary>
        public int InformixPort { get; set; }
        public string InformixProtocol { get; set; }
        public string InformixServerName { get; set; }
        public string InvitationEmail { get; set; }
        public string IpAddress { get; set; }
        public bool IsClient { get; set; }
        public bool IsLoggingEnabled { get; set; }
        public string MySqlDatabaseName { get; set; }
        public string MySqlIpAddress { get; set; }
        public string MySqlPassword { get; set; }
        public int MySqlPort { get; set; }
        public string MySqlUserName { get; set; }
        public string OracleDBPrefix { get; set; }
        public string OraclePassword { get; set; }
        public int OraclePort { get; set; }
        public string OracleServer { get; set; }
        public string OracleSid { get; set; }
        public string OracleUserName { get; set; }
        public string Port { get; set; }
        public string ProviderType { get; set; }
        public string ServerInstance { get; set; }
        public string ServerType { get; set; }
        public string SqlDatabaseName { get; set; }
        public string SqlPassword { get; set; }
        public string SqlUserName { get; set; }
        public string SelectedActiveDirectoryServerType { get; set; }

        public string ServerIp { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// Shares message key JS4 with ADAdmin, so both fields reference the same localized
        /// message.
        /// </summary>
        [LocalizedRequired("active-directory", "JS4")]
        public string DomainController { get; set; }

        public string RootOu { get; set; }

        /// <summary>
        /// MVC SelectList of options for rendering a drop-down; it is not populated by anything in
        /// this class.
        /// </summary>
        public SelectList ActiveDirectoryServerTypes { get; set; }

        [LocalizedRequired("active-directory", "JS5")]
        public string HostName { get; set; }

        [LocalizedRequired("active-directory", "JS4")]
        public string ADAdmin { get; set; }

        /// <summary>
        /// AllowHtml lets MVC request validation accept markup characters in the posted password
        /// instead of rejecting the request, and UIHint("Password") selects the editor template
        /// named Password for this field.
        /// </summary>
        [AllowHtml]
        [UIHint("Password")]
        [LocalizedRequired("active-directory", "JS3")]
        public string ADAdminPassword { get; set; }

        /// <summary>
        /// Unlike DomainController, this field carries no validation attribute.
        /// </summary>
        public string DController { get; set; }
    }
}
