/*
 * View model for an Exchange server role form, holding server identity, network, database, mail
 * and Active Directory settings as plain properties. Required fields carry LocalizedRequired with
 * the "exchange-server" section and a key. Passwords allow HTML in the posted value and use the
 * Password editor template. The two SelectList properties give the view its dropdown options.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class ExchangeServerRole
    {
        /// <summary>
        /// ServerId and RoleId are non-nullable ints, so they hold 0 until a value is set.
        /// </summary>
        public int ServerId { get; set; }
        public int RoleId { get; set; }
        public string Platform { get; set; }
        public string Status { get; set; }
        public string ServerStatus { get; set; }
        public string CasWebApplicationProxyUrl { get; set; }
        public string ClientAccessServerFqdn { get; set; }
        public string ClusterName { get; set; }
        public string DbInstanceIp { get; set; }
        public string DefaultGateway { get; set; }
        public string ExchangeDatabasePath { get; set; }
        public string ExchangeDbInstanceName { get; set; }
        public string ExchangeInstance { get; set; }
        /// <summary>
        /// IsLoggingEnabled, BlackBerryServiceEnabled and SrvRecordEnabled are bools and default to
        /// false when not set.
        /// </summary>
        public bool IsLoggingEnabled { get; set; }
        public string OutlookForPassword { get; set; }
        public string OutlookForUsername { get; set; }
        public string ServerType { get; set; }
        public string StaticIpAddress { get; set; }
        public string SubnetMask { get; set; }
        public string SelectedExchangeServerType { get; set; }

        public string SelectedBlackBerryServer { get; set; }

        public bool BlackBerryServiceEnabled { get; set; }

        [LocalizedRequired("exchange-server", "JS7")]
        public string SrvHostName { get; set; }

        public bool SrvRecordEnabled { get; set; }

        /// <summary>
        /// Unlike the boolean flags, this is a string, so it holds whatever text is posted and is
        /// null when no value is set.
        /// </summary>
        public string ActAsBackupServerOnly { get; set; }

        [LocalizedRequired("exchange-server", "JS4")]
        public string MailMxIpAddress { get; set; }

        public string ClientAccessServer { get; set; }

        [LocalizedRequired("exchange-server", "JS8")]
        public string OwaAccessUrl { get; set; }
        

        public string PublicFolderServer { get; set; }

        public string DomainController { get; set; }

        [LocalizedRequired("exchange-server", "JS3")]
        public string RootOu { get; set; }

        [LocalizedRequired("exchange-server", "JS5")]
        public string HostName { get; set; }

        [LocalizedRequired("exchange-server", "JS6")]
        public string AdministratorLogin { get; set; }

        [LocalizedRequired("exchange-server", "JS1")]
        [AllowHtml]
        [UIHint("Password")]
        public string AdministratorPassword { get; set; }

        public string DatabaseSelectionMode { get; set; }

        public string ActiveDirectoryMode { get; set; }

        /// <summary>
        /// Uses the same "JS6" key as AdministratorLogin, and DomainPassword below shares "JS1"
        /// with AdministratorPassword, so each pair is flagged under the same key.
        /// </summary>
        [LocalizedRequired("exchange-server", "JS6")]
        public string DomainAdministrator { get; set; }

        [LocalizedRequired("exchange-server", "JS1")]
        [AllowHtml]
        [UIHint("Password")]
        public string DomainPassword { get; set; }

        public SelectList ExchangeServerTypes { get; set; }

        public string SegregationAttribute { get; set; }

        public SelectList BlackberryServersList { get; set; }

        public string ProxyServer { get; set; }
    }
}
