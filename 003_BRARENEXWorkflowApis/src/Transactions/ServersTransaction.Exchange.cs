using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The Exchange servers as the Exchange resource sync sees them: each Exchange role with its server, and the state
    /// its agent answers.
    /// </summary>
    public partial class ServersTransaction
    {
        /// <summary>
        /// The Exchange roles of the servers (all on the on-premises platform, service 1).
        /// </summary>
        public IEnumerable<ExchangeServerDto> GetServers()
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var roles = scope.Repository<ServerRoles>().Where(r => r.RoleId == (int)Common.Constants.ServerRoles.Exchange).ToList();
                var organizations = scope.Repository<Organization>().Where(o => o.ServerRoleId > 0).ToList();
                return roles.Select(r =>
                {
                    var role = ToDto(r);
                    var organization = organizations.FirstOrDefault(o => o.ServerRoleId == r.ServerRoleId);
                    return new ExchangeServerDto
                    {
                        ServerId = r.ServerId,
                        ServerRoleId = r.RoleId,
                        ExchangeServerId = r.ServerRoleId,
                        PlatformServicesId = 1,
                        DisplayName = r.DisplayName,
                        HostName = role.ExchangeRoleSettings?.HostName,
                        Server = GetServerDetails(r.ServerId),
                        ServerRoleHolder = role,
                        Organization = organization == null ? null : new ExchangeServerOrganizationDto { OrganizationId = organization.OrganizationId, PrimaryDomain = organization.DefaultDomain }
                    };
                }).Where(s => s.Server != null).ToList();
            }
        }

        /// <summary>
        /// The Exchange servers whose role holds its Exchange settings (the user's run reaches all of them).
        /// </summary>
        public IEnumerable<ExchangeServerDto> GetServersWithServerRoles(int apiUserId)
        {
            return GetServers().Where(s => s.ServerRoleHolder.ExchangeRoleSettings != null).ToList();
        }

        /// <summary>
        /// What the server's agent answers: reached over RPC, its version, whether it serves mailboxes, whether the
        /// role takes more organizations (under its capacity) and whether it answered within five seconds.
        /// </summary>
        public ExchangeServerStateDto CheckServerState(ExchangeServerDto srvr)
        {
            var state = new ExchangeServerStateDto();
            var settings = ExchangeSettingsOf(srvr, null);
            var watch = Stopwatch.StartNew();
            try
            {
                using (var agent = new EndpointsTransaction().GetExchangeServerEndpoint(srvr.Server))
                {
                    state.IsAvailibleOverRpc = agent.CheckConnectivity(settings)?.IsSucceed == true;
                    var servers = state.IsAvailibleOverRpc ? agent.GetExchangeServers(settings).ExchangeServers : new List<ExchangeServerPDto>();
                    state.ExchangeVersion = srvr.ExchangeVersion = servers.Select(s => s.AdminDisplayVersion).FirstOrDefault(v => !string.IsNullOrEmpty(v));
                    state.IsExchangeHealthy = servers.Any(s => s.IsMailboxServer == "True");
                }
            }
            catch (Exception exc)
            {
                state.Message = exc.Message;
            }
            state.IsGoodPerformance = state.IsAvailibleOverRpc && watch.ElapsedMilliseconds < 5000;
            using (var scope = new UnitOfWorkScope(true))
            {
                var capacity = scope.Repository<ServerRoles>().GetById(srvr.ExchangeServerId)?.Capacity ?? 0;
                state.IsMorePowerful = capacity == 0 || scope.Repository<Organization>().Where(o => o.ServerRoleId == srvr.ExchangeServerId).Count() < capacity;
            }
            return state;
        }

        /// <summary>
        /// Whether the server's agent is reached with the administrator password given.
        /// </summary>
        public StatusDto CheckServerStateFullAccess(ExchangeServerDto srvr, string password)
        {
            using (var agent = new EndpointsTransaction().GetExchangeServerEndpoint(srvr.Server))
            {
                var answer = agent.CheckConnectivity(ExchangeSettingsOf(srvr, password));
                return new StatusDto { IsSuccess = answer?.IsSucceed == true, Status = answer?.IsSucceed == true ? "Connected" : "Not connected", Message = answer?.StatusMessage };
            }
        }

        /// <summary>
        /// Reads the transport (client access and mailbox) servers the server's agent knows; logged when asked.
        /// </summary>
        public void SynchServerTransportInformation(ServerDto server, bool logging = false)
        {
            var srvr = GetServers().FirstOrDefault(s => s.ServerId == server.ServerId);
            if (srvr == null)
            {
                return;
            }
            using (var agent = new EndpointsTransaction().GetExchangeServerEndpoint(server))
            {
                var transport = agent.GetClientAccessServers(ExchangeSettingsOf(srvr, null)).ExchangeServers;
                if (logging)
                {
                    Logger.LogInfo("Transport servers of " + server.DisplayName + ": " + string.Join(", ", transport.Select(t => t.Fqdn)));
                }
            }
        }

        private static ExchangeSettingsPDto ExchangeSettingsOf(ExchangeServerDto srvr, string password)
        {
            var exchange = srvr.ServerRoleHolder.ExchangeRoleSettings ?? new Models.ServerRoles.ExchangeServerRole();
            return new ExchangeSettingsPDto
            {
                HostName = exchange.HostName,
                DomainController = exchange.DomainController,
                AdminName = exchange.AdministratorLogin,
                AdminPassword = password ?? exchange.AdministratorPassword,
                RootOU = exchange.RootOu
            };
        }
    }
}
