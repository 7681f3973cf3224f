using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Exceptions;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The Exchange servers of an organization's mail: asked of the Exchange agent of the server an
    /// Exchange role runs on, with the settings a role is being set up with or those of a role kept.
    /// An agent that can't be reached throws ExchangeConnectionFailedException, one that fails the
    /// command ExchangeInvokeCommandException.
    /// </summary>
    public partial class ExchangeServerTransaction : ExchangeBaseTransaction, IExchangeServerTransaction
    {
        #region Public_Methods

        public StatusDto CheckExchangeServerConnectivity(ExchangeSettingsDto exchangeSettingsDto)
        {
            return Invoke(exchangeSettingsDto, (exchange, settings) => StatusOf(exchange.CheckConnectivity(settings)));
        }

        public DomainControllerListDto GetExchangeDomainControllers(ExchangeSettingsDto exchangeSettingsDto)
        {
            return Invoke(exchangeSettingsDto, (exchange, settings) =>
            {
                var answer = exchange.GetDomainControllers(settings);
                return new DomainControllerListDto
                {
                    IsSuccess = answer != null,
                    DomainControllers = (answer?.DomainControllers ?? new List<DomainControllerPDto>()).Select(d => new DomainControllerDto { Name = d.Name, Fqdn = d.Fqdn, IpAddress = d.IpAddress }).ToList()
                };
            });
        }

        public ExchangeServerListDto GetExchangeServers(ExchangeSettingsDto exchangeSettingsDto)
        {
            return Invoke(exchangeSettingsDto, (exchange, settings) => ServersOf(exchange.GetExchangeServers(settings)));
        }

        public ExchangeServerListDto GetExchangeServers(int serverRoleId)
        {
            return GetExchangeServers(SettingsOf(serverRoleId));
        }

        public ExchangeServerListDto GetExchangeMbxServers(int serverRoleId)
        {
            return Invoke(SettingsOf(serverRoleId), (exchange, settings) => ServersOf(exchange.GetMailboxServers(settings)));
        }

        public ExchangeServerListDto GetExchangePublicFolderServers(ExchangeSettingsDto exchangeSettingsDto)
        {
            return Invoke(exchangeSettingsDto, (exchange, settings) => ServersOf(exchange.GetPublicFolderServers(settings)));
        }

        public ExchangeServerListDto GetExchangeCasServers(int serverRoleId)
        {
            return Invoke(SettingsOf(serverRoleId), (exchange, settings) => ServersOf(exchange.GetClientAccessServers(settings)));
        }

        #endregion

        #region Private_Methods

        /// <summary>
        /// The settings of the Exchange role kept under the id, with the address of its server.
        /// </summary>
        private ExchangeSettingsDto SettingsOf(int serverRoleId)
        {
            var servers = ResolveType<IServersTransaction>();
            var role = servers.GetServerRoleDetails(serverRoleId);
            var exchange = role?.ExchangeRoleSettings;
            if (exchange == null)
            {
                throw new InvalidOperationException(Resources.Messages.NotAnExchangeRole);
            }
            return new ExchangeSettingsDto
            {
                ServerRoleId = serverRoleId,
                ServerIp = servers.GetServerDetails(role.ServerId).ServerIp,
                ExchangeServerType = exchange.SelectedExchangeServerType,
                Host = exchange.HostName,
                User = exchange.AdministratorLogin,
                Password = exchange.AdministratorPassword,
                DomainController = exchange.DomainController,
                ParentOU = exchange.RootOu
            };
        }

        /// <summary>
        /// Runs the call on the Exchange agent of the settings' server.
        /// </summary>
        private static T Invoke<T>(ExchangeSettingsDto exchangeSettingsDto, Func<IExchangeServerEndpoint, ExchangeSettingsPDto, T> call)
        {
            var settings = new ExchangeSettingsPDto
            {
                HostName = exchangeSettingsDto.Host,
                DomainController = exchangeSettingsDto.DomainController,
                AdminName = exchangeSettingsDto.User,
                AdminPassword = exchangeSettingsDto.Password,
                RootOU = exchangeSettingsDto.ParentOU
            };
            IExchangeServerEndpoint exchange;
            try
            {
                exchange = new EndpointsTransaction().GetExchangeServerEndpoint(exchangeSettingsDto.ServerIp);
            }
            catch (Exception ex)
            {
                throw new ExchangeConnectionFailedException("The Exchange server " + exchangeSettingsDto.ServerIp + " can't be reached.", ex);
            }
            try
            {
                return call(exchange, settings);
            }
            catch (FaultException ex)
            {
                throw new ExchangeInvokeCommandException(ex.Message, ex);
            }
            catch (CommunicationException ex)
            {
                throw new ExchangeConnectionFailedException(ex.Message, ex);
            }
        }

        private static ExchangeServerListDto ServersOf(ExchangeServerListPDto answer)
        {
            return new ExchangeServerListDto
            {
                IsSuccess = answer != null,
                ExchangeServers = (answer?.ExchangeServers ?? new List<ExchangeServerPDto>()).Select(s => new ExchangeServerDto
                {
                    Name = s.Name,
                    Fqdn = s.Fqdn,
                    IpAddress = s.IpAddress,
                    Domain = s.Domain,
                    HostName = s.HostName,
                    IsMailboxServer = s.IsMailboxServer,
                    IsClientAccessServer = s.IsClientAccessServer,
                    IsPublicFolderServer = s.IsPublicFolderServer,
                    AdminDisplayVersion = s.AdminDisplayVersion,
                    Edition = s.Edition,
                    OutLookAnywhereEnabled = s.OutLookAnywhereEnabled
                }).ToList()
            };
        }

        #endregion
    }
}
