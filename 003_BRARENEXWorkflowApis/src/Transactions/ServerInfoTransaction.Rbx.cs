namespace BRARENEX.Workflow.Apis.Transactions
{
    using System;
    using BRARENEX.Common.Exceptions.Servers;
    using BRARENEX.Common.Provisioning.Enums;
    using BRARENEX.Provisioning.Endpoints.Rbx;
    using BRARENEX.Workflow.Apis.Transactions.Interfaces;

    public partial class ServerInfoTransaction
    {
        #region Rbx

        /// <summary>
        /// Runs the command at once in the environment of the server: reached through its gateway
        /// with its user in its domain, with the Exchange version its Exchange role names. With a
        /// role, the server must hold it.
        /// </summary>
        public T SyncGetServerInfo<T>(int serverId, BRARENEX.Common.Constants.ServerRoles serverRole, int apiUserId, Func<RbxCommandEnvironment, T> command) where T : JobCollectors
        {
            var servers = ResolveType<IServersTransaction>();
            var server = servers.GetServerByIdEx(serverId, apiUserId);
            if (server == null)
            {
                throw new ServerNotFoundException(serverId);
            }
            if (serverRole != BRARENEX.Common.Constants.ServerRoles.NotDefined && servers.GetServerRoleDetails(serverId, (int)serverRole) == null)
            {
                throw new InvalidOperationException(string.Format("The server {0} has no {1} role.", server.HostName, serverRole));
            }

            var exchangeRole = servers.GetServerRoleDetails(serverId, (int)BRARENEX.Common.Constants.ServerRoles.Exchange);
            ExchangeVersions exchangeVersion;
            Enum.TryParse(exchangeRole?.ExchangeRoleSettings?.SelectedExchangeServerType, true, out exchangeVersion);

            var env = new RbxCommandEnvironment
            {
                ServerId = serverId,
                ExchangeVersion = exchangeVersion,
                ConnectionParameters = new RbxConnectionParameters
                {
                    Host = server.ConnectionGateway.Host,
                    Credentials = server.ConnectionGateway.Credential.GetCredentialWithDomain(server.Credentials, server.Fqdn)
                }
            };
            return command(env);
        }

        #endregion
    }
}
