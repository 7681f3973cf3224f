using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Dtos;
using BRARENEX.Workflow.Apis.Exchange;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The remote PowerShell commands of the Exchange resource sync, run by an Exchange role's agent
    /// (InvokeExchangeCommand): on a server's role with its administrator password, or on an organization's role.
    /// </summary>
    public class ExchangePowerShellTransaction : ExchangeBaseTransaction
    {
        #region Organization commands

        public bool CmdHasOab(ExchangeDiagnosticHelper helper, int orgId)
        {
            return Run(helper, orgId, RemotePowerShellCmds.GetOfflineAddressBook).Rows?.Any() == true;
        }

        public PowerShellStatusDto NewOab(ExchangeDiagnosticHelper helper, int orgId)
        {
            return StatusOf(Run(helper, orgId, RemotePowerShellCmds.NewOfflineAddressBook));
        }

        public PowerShellStatusDto OrgSyncOAB(ExchangeDiagnosticHelper helper, int orgId)
        {
            return StatusOf(Run(helper, orgId, RemotePowerShellCmds.UpdateOfflineAddressBook));
        }

        /// <summary>
        /// Whether the organization's client access FQDN is set (and, withCertificate, served by an enabled certificate).
        /// </summary>
        public bool AreValidFqdns(ExchangeDiagnosticHelper helper, bool withCertificate, int orgId)
        {
            var fqdn = Run(helper, orgId, RemotePowerShellCmds.GetClientAccessFqdn).Rows?.Select(r => r["Fqdn"]).FirstOrDefault();
            return !string.IsNullOrEmpty(fqdn) && (!withCertificate || Certificates(helper, orgId, fqdn).Any(c => c["Services"] != "None"));
        }

        /// <summary>
        /// Sets the organization's client access FQDN (mail.{domain}) on its Exchange servers; answers it with the
        /// certificate to install for it, empty where an enabled one serves it already (a self-signed one is requested
        /// where none covers it).
        /// </summary>
        public Dictionary<string, string> UpdateFqdnsForSps(ExchangeDiagnosticHelper helper, IList<ExchangeServerDto> servers, string primaryDomain, int orgId)
        {
            var fqdn = "mail." + primaryDomain;
            helper.Lines.Add("Client access servers: " + string.Join(", ", servers.Select(s => s.DisplayName)));
            Run(helper, orgId, RemotePowerShellCmds.SetClientAccessFqdn, "Fqdn", fqdn);
            var certificates = Certificates(helper, orgId, fqdn);
            if (certificates.Any(c => c["Services"] != "None"))
            {
                return new Dictionary<string, string> { { fqdn, string.Empty } };
            }
            if (!certificates.Any())
            {
                Run(helper, orgId, RemotePowerShellCmds.NewExchangeCertificate, "SubjectName", fqdn);
            }
            return new Dictionary<string, string> { { fqdn, fqdn } };
        }

        /// <summary>
        /// The certificates covering the FQDN by thumbprint, each valid while not expired.
        /// </summary>
        public Dictionary<string, CertificateInspectionDto> InspectCertificateValidity(ExchangeDiagnosticHelper helper, string install, string fqdn, int orgId)
        {
            return Certificates(helper, orgId, fqdn).ToDictionary(c => c["Thumbprint"], c =>
            {
                var notAfter = DateTime.Parse(c["NotAfter"], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                return new CertificateInspectionDto
                {
                    Thumbrint = c["Thumbprint"],
                    IsValid = notAfter > DateTime.UtcNow,
                    IssuesFound = notAfter > DateTime.UtcNow ? string.Empty : "The certificate " + install + " expired on " + notAfter
                };
            });
        }

        public PowerShellStatusDto AllocateCert(ExchangeDiagnosticHelper helper, string install, string thumbprint, int orgId)
        {
            return StatusOf(Run(helper, orgId, RemotePowerShellCmds.EnableExchangeCertificate, "Thumbprint", thumbprint, "Services", "IIS,SMTP"));
        }

        #endregion

        #region Server commands

        public Dictionary<string, string> GetSenderReputation(ServerRoleDto role, string password, bool isEdge)
        {
            return Rows(Run(role, password, RemotePowerShellCmds.GetSenderReputationConfig, new Dictionary<string, object> { { "Edge", isEdge } })).FirstOrDefault()
                   ?? new Dictionary<string, string>();
        }

        /// <summary>
        /// The storage the organization's mailboxes and archives use on Exchange.
        /// </summary>
        public TenantQuotaUsageDto GetTenantQuotaCheck(ServerRoleDto role, Organization organization)
        {
            var row = Rows(Run(role, null, RemotePowerShellCmds.GetTenantQuota, new Dictionary<string, object> { { "Organization", organization.TrimedOrganizationName } })).FirstOrDefault();
            return row == null ? null : new TenantQuotaUsageDto { Private = Number(row, "PrivateUsage"), Archive = Number(row, "ArchiveUsage") };
        }

        /// <summary>
        /// The quotas of the server's mailbox databases (GetMailboxDatabase …) and the Exchange organization's own
        /// (Organization), in megabytes.
        /// </summary>
        public IEnumerable<ExchangeDatabaseUsageDto> GetExchangeQuotaDefaults(ServerRoleDto role)
        {
            var databases = Rows(Run(role, null, RemotePowerShellCmds.ExchangeDatabases, null)).Select(r => Usage("GetMailboxDatabase " + r["Name"], r));
            var organization = Rows(Run(role, null, RemotePowerShellCmds.GetTenantQuota, new Dictionary<string, object> { { "Organization", "" } }))
                .Where(r => r.ContainsKey("ProhibitSendQuota")).Select(r => Usage("Organization", r));
            return databases.Concat(organization).ToList();
        }

        /// <summary>
        /// Runs the command on the server's role: a Get- command answers the objects it wrote (null when the agent
        /// refused), another the agent's message.
        /// </summary>
        public object InvokeExchangeCommand(ServerRoleDto role, string password, string command, object identity = null, Dictionary<string, object> parameters = null)
        {
            parameters = parameters ?? new Dictionary<string, object>();
            if (identity != null)
            {
                parameters["Identity"] = identity;
            }
            var answer = Run(role, password, command, parameters);
            if (!command.StartsWith("Get-"))
            {
                return answer.StatusMessage;
            }
            return answer.IsSucceed ? answer.Rows.Select(r => r.ToDictionary(c => c.Key, c => (object)c.Value)).ToList() : null;
        }

        /// <summary>
        /// The objects the command writes on the server's role (the message tracking of a run).
        /// </summary>
        public object GetMessageTrackingInformation(ServerRoleDto role, string password, string command, object identity = null, Dictionary<string, object> parameters = null)
        {
            return InvokeExchangeCommand(role, password, command, identity, parameters);
        }

        #endregion

        #region Private Methods

        private ExchangeCommandResultPDto Run(ExchangeDiagnosticHelper helper, int orgId, string command, params string[] pairs)
        {
            var organization = GetOrganizationDetail(orgId);
            var pdto = new ExchangeCommandPDto { Command = command, Parameters = new Dictionary<string, string> { { "Organization", organization.TrimedOrganizationName } } };
            for (var i = 0; i + 1 < pairs.Length; i += 2)
            {
                pdto.Parameters[pairs[i]] = pairs[i + 1];
            }
            using (var agent = ExchangeOf(organization, pdto))
            {
                var answer = agent.InvokeExchangeCommand(pdto);
                helper.Lines.Add(command + ": " + answer.IsSucceed + " " + answer.StatusMessage);
                return answer;
            }
        }

        private ExchangeCommandResultPDto Run(ServerRoleDto role, string password, string command, Dictionary<string, object> parameters)
        {
            var servers = new ServersTransaction();
            var exchange = (role.ExchangeRoleSettings ?? servers.GetServerRoleDetails(role.ServerRoleId)?.ExchangeRoleSettings) ?? new ExchangeServerRole();
            var pdto = new ExchangeCommandPDto
            {
                HostName = exchange.HostName,
                DomainController = exchange.DomainController,
                AdminName = exchange.AdministratorLogin,
                AdminPassword = password ?? exchange.AdministratorPassword,
                RootOU = exchange.RootOu,
                Command = command,
                Parameters = (parameters ?? new Dictionary<string, object>()).ToDictionary(p => p.Key, p => Convert.ToString(p.Value, CultureInfo.InvariantCulture))
            };
            using (var agent = new EndpointsTransaction().GetExchangeServerEndpoint(servers.GetServerDetails(role.ServerId)))
            {
                return agent.InvokeExchangeCommand(pdto);
            }
        }

        private List<Dictionary<string, string>> Certificates(ExchangeDiagnosticHelper helper, int orgId, string fqdn)
        {
            return Run(helper, orgId, RemotePowerShellCmds.GetExchangeCertificate, "Fqdn", fqdn).Rows ?? new List<Dictionary<string, string>>();
        }

        private static List<Dictionary<string, string>> Rows(ExchangeCommandResultPDto answer)
        {
            return answer.IsSucceed && answer.Rows != null ? answer.Rows : new List<Dictionary<string, string>>();
        }

        private static PowerShellStatusDto StatusOf(ExchangeCommandResultPDto answer)
        {
            return new PowerShellStatusDto { Status = answer.IsSucceed, Message = answer.StatusMessage };
        }

        private static double? Number(Dictionary<string, string> row, string name)
        {
            return row.TryGetValue(name, out var value) && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? number : (double?)null;
        }

        private static ExchangeDatabaseUsageDto Usage(string name, Dictionary<string, string> row)
        {
            return new ExchangeDatabaseUsageDto
            {
                DisplayName = name,
                HardQuota = Number(row, "ProhibitSendQuota") ?? 0,
                SoftQuota = Number(row, "IssueWarningQuota") ?? 0,
                Usage = Number(row, "DatabaseSize") ?? 0,
                UsageType = "Measured Limits"
            };
        }

        #endregion
    }

    /// <summary>
    /// The certificates requested for the organizations' client access names.
    /// </summary>
    public class ExchangeCertificateTransaction
    {
        /// <summary>
        /// The organization's request of the certificate of that name, or null.
        /// </summary>
        public RequestedCertificate GetRequestedCertificateStatus(int apiUserId, int orgId, string certificateName)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<RequestedCertificate>().FirstOrDefault(c => c.OrganizationId == orgId && c.CertificateName == certificateName);
            }
        }

        public void UpdateRequestedCertificateStatus(int apiUserId, RequestedCertificate certificate)
        {
            using (var scope = new UnitOfWorkScope())
            {
                certificate.UserId = apiUserId;
                scope.Repository<RequestedCertificate>().Update(certificate);
                scope.SaveChanges();
            }
        }
    }

    /// <summary>
    /// The Exchange servers' health as the reports know it.
    /// </summary>
    public class ExchangeHealthTransaction
    {
        /// <summary>
        /// Whether the server is one the reports hold (its server row), logged with its health.
        /// </summary>
        public void SynchExchangeHealthExists(StringBuilder log, ExchangeServerDto srvr, ExchangeServerStateDto state)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                state.ExistsInReports = scope.Repository<Servers>().GetById(srvr.ServerId) != null;
            }
            log.AppendLine("Health of " + srvr.DisplayName + ": " + (state.IsExchangeHealthy ? "healthy" : "not healthy") + ", in reports: " + state.ExistsInReports + ".");
        }
    }

    /// <summary>
    /// The ActiveSync devices of an Exchange server's mailboxes.
    /// </summary>
    public class ExchangeActiveSyncTransaction
    {
        public ExchangePowerShellTransaction PowerShell { get; set; }

        public StatusDto ProcessEasDeviceSynchronization(ExchangeServerDto srvr, string password)
        {
            var devices = PowerShell.InvokeExchangeCommand(srvr.ServerRoleHolder, password, RemotePowerShellCmds.GetMobileDevice) as IList<Dictionary<string, object>>;
            return new StatusDto { IsSuccess = devices != null, Status = devices == null ? "Not read" : devices.Count + " devices" };
        }
    }

    /// <summary>
    /// The directory objects of an Exchange server's organizations.
    /// </summary>
    public class ExchangeDirectoryTasks
    {
        /// <summary>
        /// The organizational units of the organizations on the server's Exchange role.
        /// </summary>
        public string UpdateActiveDirectoryServerObjects(ServerRoleDto role)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var units = scope.Repository<Organization>().Where(o => o.ServerRoleId == role.ServerRoleId && !string.IsNullOrEmpty(o.OUPath)).Select(o => o.OUPath).ToList();
                return "Directory objects of " + role.DisplayName + ": " + units.Count + " organizational units" + (units.Any() ? " (" + string.Join("; ", units) + ")" : "") + ".";
            }
        }
    }
}

namespace BRARENEX.Workflow.Apis.Endpoints.Bases
{
    /// <summary>
    /// How a command reaches a server, for the run's log.
    /// </summary>
    public static class ServerConnectionInformation
    {
        public static string GetServerCmdConnectionDetails(ServerRoleDto role, string password)
        {
            var exchange = role.ExchangeRoleSettings;
            return "Connecting to " + (exchange?.HostName ?? role.ServerIp) + " as " + exchange?.AdministratorLogin + (string.IsNullOrEmpty(password) ? " without a password." : " with its password.");
        }
    }
}

namespace BRARENEX.Workflow.Apis.Exchange
{
    /// <summary>
    /// The remote PowerShell commands the Exchange resource sync runs.
    /// </summary>
    public static class RemotePowerShellCmds
    {
        public const string GetMailbox = "Get-Mailbox";
        public const string RemoveUnusedSizeMailboxSizes = "Remove-UnusedMailboxSize";
        public const string NewExchangeTransportServiceQuota = "Set-TenantQuota";
        public const string GetTenantQuota = "Get-TenantQuota";
        public const string ExchangeDatabases = "Get-MailboxDatabase";
        public const string GetOfflineAddressBook = "Get-OfflineAddressBook";
        public const string NewOfflineAddressBook = "New-OfflineAddressBook";
        public const string UpdateOfflineAddressBook = "Update-OfflineAddressBook";
        public const string GetClientAccessFqdn = "Get-ClientAccessFqdn";
        public const string SetClientAccessFqdn = "Set-ClientAccessFqdn";
        public const string GetExchangeCertificate = "Get-ExchangeCertificate";
        public const string NewExchangeCertificate = "New-ExchangeCertificate";
        public const string EnableExchangeCertificate = "Enable-ExchangeCertificate";
        public const string GetSenderReputationConfig = "Get-SenderReputationConfig";
        public const string GetMobileDevice = "Get-MobileDevice";
    }
}

namespace BRARENEX.Workflow.Apis.AppStatics
{
    /// <summary>
    /// The services' constants: the calculated quota's usage type and the quotable products' ids.
    /// </summary>
    public static class AppServiceStatics
    {
        public const string CalculatedQuota = "Calculated Quota";

        public static class ProductID
        {
            public const int ExchangeStorageID = 9;
        }
    }
}
