using System;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.ExchangeServer;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.Utils.Exchange
{
    /// <summary>
    /// The connection checks of an Exchange role's settings, asked of the back end (which asks
    /// the Exchange agent of the server); a check that fails throws
    /// HCExchangeServerConnectionException with the reason.
    /// </summary>
    public static class ExchangeServerRepository
    {
        /// <summary>
        /// Connects to the Exchange host with the administrator given: the answer names the host
        /// and the version (service pack) of its Exchange.
        /// </summary>
        public static ExchangeConnectionStatus CheckConnection(string serverIp, int exchangeServerTypeId, string hostName, string userName, string userPassword)
        {
            var servers = new ExchangeServerServiceClient().GetExchangeServers(Settings(serverIp, exchangeServerTypeId, hostName, userName, userPassword));
            ThrowIfFailed(servers);
            if (servers.ExchangeServers == null || servers.ExchangeServers.Count == 0)
            {
                throw new HCExchangeServerConnectionException("No Exchange server answered at " + hostName + ".");
            }
            return new ExchangeConnectionStatus
            {
                ExchangeConnectionMessage = "Connected to " + hostName + ".",
                ExchangeServicePackData = servers.ExchangeServers[0].AdminDisplayVersion
            };
        }

        /// <summary>
        /// Connects to the Exchange host through the domain controller with its administrator.
        /// </summary>
        public static AdConnectivityStatus CheckADConnectivity(string serverIp, int exchangeServerTypeId, string hostName, string userName, string userPassword, string domainController, string dcAdminLogin, string dcPassword)
        {
            var settings = Settings(serverIp, exchangeServerTypeId, hostName, userName, userPassword);
            settings.DomainController = domainController;
            settings.ADAdmin = dcAdminLogin;
            settings.ADPassword = dcPassword;
            var status = new ExchangeServerServiceClient().CheckExchangeConnectivity(settings);
            ThrowIfFailed(status);
            return new AdConnectivityStatus { AdConnectivityMessage = "Connected to " + hostName + " through " + domainController + "." };
        }

        /// <summary>
        /// The settings the back end takes for an Exchange host.
        /// </summary>
        internal static ExchangeSettingsModel Settings(string serverIp, int exchangeServerTypeId, string hostName, string userName, string userPassword)
        {
            return new ExchangeSettingsModel
            {
                ServerIp = serverIp,
                ExchangeServerType = exchangeServerTypeId.ToString(),
                Host = hostName,
                User = userName,
                Password = userPassword
            };
        }

        /// <summary>
        /// Throws the reason of an answer that is refused (or missing).
        /// </summary>
        internal static void ThrowIfFailed(StatusModel answer)
        {
            if (answer == null)
            {
                throw new HCExchangeServerConnectionException("The Exchange server did not answer.");
            }
            var reason = answer.ErrorDesc ?? answer.ErrorCode;
            if (!string.IsNullOrEmpty(reason))
            {
                throw new HCExchangeServerConnectionException(reason);
            }
        }
    }

    /// <summary>
    /// The answer of a connection to an Exchange host.
    /// </summary>
    public class ExchangeConnectionStatus
    {
        public string ExchangeConnectionMessage { get; set; }

        public string ExchangeServicePackData { get; set; }
    }

    /// <summary>
    /// The answer of a connection through a domain controller.
    /// </summary>
    public class AdConnectivityStatus
    {
        public string AdConnectivityMessage { get; set; }
    }

    /// <summary>
    /// A connection to an Exchange host (or through its domain controller) failed; the message
    /// says why.
    /// </summary>
    public class HCExchangeServerConnectionException : Exception
    {
        public HCExchangeServerConnectionException(string message) : base(message)
        {
        }
    }
}
