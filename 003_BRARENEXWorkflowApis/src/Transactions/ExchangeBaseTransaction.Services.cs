using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// What the Exchange services' runs share: the Exchange roles' administrator passwords, the PowerShell, certificate,
    /// health, endpoint and ActiveSync tasks, the directory tasks and the run's logging.
    /// </summary>
    public partial class ExchangeBaseTransaction
    {
        private ExchangePowerShellTransaction _powerShell;

        /// <summary>
        /// The administrator password of each Exchange role's server, by server id (filled by SetActiveDirectory).
        /// </summary>
        public Dictionary<int, string> ServerPasswords { get; set; } = new Dictionary<int, string>();

        /// <summary>
        /// The directory tasks of the run (set by SetActiveDirectory).
        /// </summary>
        protected ExchangeDirectoryTasks actDirTasksObj;

        protected ExchangePowerShellTransaction PowerShellTransaction => _powerShell ?? (_powerShell = new ExchangePowerShellTransaction());

        protected ExchangeCertificateTransaction CertificateTransaction { get; } = new ExchangeCertificateTransaction();

        protected ExchangeHealthTransaction ExchangeHealthTransaction { get; } = new ExchangeHealthTransaction();

        protected EndpointsTransaction EndPointsTransaction => new EndpointsTransaction();

        protected ExchangeActiveSyncTransaction ExchangeAsTransaction => new ExchangeActiveSyncTransaction { PowerShell = PowerShellTransaction };

        /// <summary>
        /// Readies the run's directory tasks and the administrator password of each Exchange role's server.
        /// </summary>
        protected void SetActiveDirectory()
        {
            actDirTasksObj = new ExchangeDirectoryTasks();
            foreach (var srvr in new ServersTransaction().GetServers())
            {
                ServerPasswords[srvr.ServerId] = srvr.ServerRoleHolder.ExchangeRoleSettings?.AdministratorPassword;
            }
        }

        /// <summary>
        /// The failure of a run: the exception logged with what the run wrote so far.
        /// </summary>
        protected StatusDto AddHCException(StringBuilder log, Exception exc)
        {
            log.AppendLine("Error: " + exc);
            Logger.LogError(log.ToString());
            return new StatusDto { IsSuccess = false, Message = exc.Message, Status = "Failed" };
        }

        /// <summary>
        /// A server found unfit: logged with what the run wrote, and refused.
        /// </summary>
        protected StatusDto AddExchangeErrorLog(StringBuilder log, ExchangeServerDto srvr)
        {
            log.AppendLine("The Exchange server " + srvr.DisplayName + " is not fit for the sync.");
            Logger.LogWarn(log.ToString());
            return new StatusDto { IsSuccess = false, Message = srvr.DisplayName + Resources.Messages.ServerNoHealth, MessageList = new List<string>() };
        }

        /// <summary>
        /// The sender reputation settings of a server, kept in the action log (organization 0, the servers').
        /// </summary>
        protected void AddReputationToExchangeLog(int apiUserId, Dictionary<string, string> reputation)
        {
            new OrganizationTransaction().LogOrgActionAsync("Sender reputation: " + string.Join("; ", reputation.Select(r => r.Key + "=" + r.Value)), apiUserId, 0, DateTime.Now, "SenderReputation");
        }

        /// <summary>
        /// Reads, for each mailbox chosen and valid, who has full access to it from Exchange (its LocalGroupsPerms).
        /// </summary>
        protected StatusDto SyncMailboxPermissions(IEnumerable<ExgMailboxDto> mailboxes, int ownerId, Func<ExgMailboxDto, bool> select, Func<ExgMailboxDto, bool> isValid)
        {
            var synced = 0;
            foreach (var mailbox in mailboxes.Where(m => select(m) && isValid(m) && (ownerId == 0 || m.OwnerId == ownerId)))
            {
                var pdto = new ExchangeMailboxSettingsPDto { UserPrincipalName = mailbox.PrimarySMTPAddress };
                using (var agent = ExchangeOf(GetOrganizationDetail(mailbox.OrganizationId), pdto))
                {
                    mailbox.LocalGroupsPerms = agent.GetUserFullAccessPermission(pdto)?.Users?.Keys.ToList() ?? new List<string>();
                }
                synced++;
            }
            return new StatusDto { IsSuccess = true, Status = synced + " mailboxes" };
        }
    }
}
