using System;
using System.Configuration;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Logging;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.Windows;

namespace BRARENEX.Provisioning.Endpoints
{
    /// <summary>
    /// Makes the endpoints of the server the workflow services run on (appSettings
    /// "WorkflowServicesHost", reached at the agents' "AgentProtocol" and "AgentPort").
    /// </summary>
    public class EndpointsFactory
    {
        /// <summary>
        /// The log entry of the call the endpoints are made for.
        /// </summary>
        public LogDto ExternalLogContext { get; set; }

        /// <summary>
        /// The channel to that server's files, through its logging agent.
        /// </summary>
        public ServerCommunication CreateServerCommunication()
        {
            var protocol = ConfigurationManager.AppSettings["AgentProtocol"];
            var port = ConfigurationManager.AppSettings["AgentPort"];
            var hostAddress = (string.IsNullOrEmpty(protocol) ? "http" : protocol) + "://" + ConfigurationManager.AppSettings["WorkflowServicesHost"]
                              + (string.IsNullOrEmpty(port) ? "" : ":" + port);
            var endpoint = new WinLoggingEndpoint();
            endpoint.ConnectTo(new ServiceDetailDto
            {
                HostAddress = hostAddress,
                EndPoint = hostAddress,
                ServiceUrl = hostAddress + ServicePathConstants.LoggingEndpointService
            });
            ExternalLogContext?.AddValue("serverCommunication", hostAddress);
            return new ServerCommunication(endpoint);
        }
    }

    /// <summary>
    /// Reads and clears flat (text) files on a server through its logging agent.
    /// </summary>
    public class ServerCommunication : IDisposable
    {
        private readonly ILoggingEndpoint _endpoint;

        public ServerCommunication(ILoggingEndpoint endpoint)
        {
            _endpoint = endpoint;
        }

        public string GetFlatFileContents(string filePath)
        {
            return _endpoint.GetLogFileContents(new LogFilePDto { FilePath = filePath });
        }

        /// <summary>
        /// The agent's answer as text: "1" when it emptied the file, "0" when there was none.
        /// </summary>
        public string DeleteFlatFileContents(string filePath)
        {
            return _endpoint.DeleteLogFileContents(new LogFilePDto { FilePath = filePath }).ToString();
        }

        public void Dispose()
        {
            _endpoint.Dispose();
        }
    }
}
