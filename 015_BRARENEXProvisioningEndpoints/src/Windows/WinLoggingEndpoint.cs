/*
 * Wraps a WCF LoggingServiceClient so callers can read or set logging values and read or delete
 * log file contents on a remote Windows host. ConnectTo must run before the four operations, since
 * it creates the client they use, and Dispose closes that client afterwards.
 */
namespace BRARENEX.Provisioning.Endpoints.Windows
{
    using BRARENEX.Common.Provisioning.Dtos;
    using BRARENEX.Common.Provisioning.Dtos.Logging;
    using BRARENEX.Provisioning.Endpoints;
    using BRARENEX.Provisioning.Endpoints.Interfaces;
    using BRARENEX.Provisioning.Endpoints.LoggingService;
    using System;
    using System.ServiceModel;

    public class WinLoggingEndpoint : ILoggingEndpoint, IDisposable
    {
        private LoggingServiceClient client;

        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
            try
            {
                // Builds the client the same way as the FTP endpoint, with the shared binding, the
                // service URL and user name credentials. A failure here is rethrown with only its
                // message text.
                this.client = new LoggingServiceClient(BindingHelper.GetBinding(), new EndpointAddress(serviceDetail.ServiceUrl));
                this.client.ClientCredentials.UserName.UserName = serviceDetail.ServiceUserName;
                this.client.ClientCredentials.UserName.Password = serviceDetail.ServicePassword;
            }
            catch (Exception exception)
            {
                throw new Exception("Windows Logging Endpoint----->" + exception.Message);
            }
        }

        /// <summary>
        /// These operations have no try/catch, so service and communication exceptions reach the
        /// caller with their original type. Called before ConnectTo, they throw a
        /// NullReferenceException.
        /// </summary>
        public StatusPDto SetLoggingValues(LoggingValuesPdto loggingPdto)
        {
            return this.client.SetLoggingValues(loggingPdto);
        }

        public LoggingValuesPdto GetLoggingValues()
        {
            return this.client.GetLoggingValues();
        }

        public string GetLogFileContents(LogFilePDto filePDto)
        {
            return this.client.GetLogFileContents(filePDto);
        }

        public short DeleteLogFileContents(LogFilePDto filePDto)
        {
            return this.client.DeleteLogFileContents(filePDto);
        }

        /// <summary>
        /// Closes the client only when it exists and is not already closed, and discards any
        /// exception from Close.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (this.client != null && this.client.State != CommunicationState.Closed)
                {
                    this.client.Close();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
