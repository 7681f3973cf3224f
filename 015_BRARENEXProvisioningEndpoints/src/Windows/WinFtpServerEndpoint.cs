/*
 * Wraps a WCF FtpServerService client so callers can manage FTP sites, FTP users and folder
 * permissions on a remote Windows host through IFtpServerEndpoint. ConnectTo must run first,
 * because it builds the client that every other method forwards to with one remote call each. Each
 * forwarding method catches any exception and rethrows a plain Exception whose message is the
 * operation name, an arrow and the original message, so only the text of the original failure
 * reaches the caller. Dispose closes the client when one exists.
 */
namespace BRARENEX.Provisioning.Endpoints.Windows
{
    using BRARENEX.Common.Provisioning.Dtos;
    using BRARENEX.Common.Provisioning.Dtos.FtpServer;
    using BRARENEX.Provisioning.Endpoints.Interfaces;
    using System;
    using System.ServiceModel;

    public class WinFtpServerEndpoint : IFtpServerEndpoint, IDisposable
    {
        /// <summary>
        /// Only ConnectTo sets this field, so it stays null until then. An operation called earlier
        /// throws inside its try block, and the caller gets that operation's wrapped exception.
        /// </summary>
        private FtpServerService.FtpServerServiceClient client;

        /// <summary>
        /// Builds the client from the shared binding and the service URL, then attaches the user
        /// name and password as client credentials. Creating the client does not call the service,
        /// so exceptions here come from a null serviceDetail, the binding helper, or an
        /// EndpointAddress that rejects a null or malformed URL.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
            try
            {
                this.client = new FtpServerService.FtpServerServiceClient(BindingHelper.GetBinding(), new EndpointAddress(serviceDetail.ServiceUrl));
                this.client.ClientCredentials.UserName.UserName = serviceDetail.ServiceUserName;
                this.client.ClientCredentials.UserName.Password = serviceDetail.ServicePassword;
            }
            catch (Exception exception)
            {
                // The new exception keeps only the message text and passes no inner exception, so
                // callers lose the original exception type and stack trace.
                throw new Exception("IIS FTP Connect---->" + exception.Message);
            }
        }

        /// <summary>
        /// Passes the site DTO through unchanged and returns the service's status. For example, a
        /// remote failure with the message "Timeout" reaches the caller as
        /// "CreateFtpSite----&gt;Timeout". The methods below follow the same pattern, each with its
        /// own prefix.
        /// </summary>
        public StatusPDto CreateFtpSite(FtpSitePDto ftpManager)
        {
            try
            {
                return this.client.CreateFtpSite(ftpManager);
            }
            catch (Exception exception)
            {
                throw new Exception("CreateFtpSite---->" + exception.Message);
            }
        }

        public StatusPDto DeleteFtpSite(FtpSitePDto ftpManager)
        {
            try
            {
                return this.client.DeleteFtpSite(ftpManager);
            }
            catch (Exception exception)
            {
                throw new Exception("DeleteFtpSite---->" + exception.Message);
            }
        }

        public FtpResultPDto FtpSiteExists(FtpSitePDto ftpManager)
        {
            try
            {
                return this.client.FtpSiteExists(ftpManager);
            }
            catch (Exception exception)
            {
                throw new Exception("FtpSiteExists---->" + exception.Message);
            }
        }

        public FtpSitePDto GetFtpInfo(FtpSitePDto ftpManager)
        {
            try
            {
                return this.client.GetFtpInfo(ftpManager);
            }
            catch (Exception exception)
            {
                throw new Exception("GetFtpInfo---->" + exception.Message);
            }
        }

        public StatusPDto UpdateFtpInfo(FtpSitePDto ftpManager)
        {
            try
            {
                return this.client.UpdateFtpInfo(ftpManager);
            }
            catch (Exception exception)
            {
                throw new Exception("UpdateFtpInfo---->" + exception.Message);
            }
        }

        public FtpSitesPDto GetFtpSiteList(string ftpServerType)
        {
            try
            {
                return this.client.GetFtpSiteList(ftpServerType);
            }
            catch (Exception exception)
            {
                throw new Exception("GetFtpSiteList---->" + exception.Message);
            }
        }

        public FtpResultPDto GetFtpVersion(string ftpServerType)
        {
            try
            {
                return this.client.GetFtpVersion(ftpServerType);
            }
            catch (Exception exception)
            {
                throw new Exception("GetFtpVersion---->" + exception.Message);
            }
        }

        public StatusPDto CreateFtpUser(FtpUserPDto ftpUser)
        {
            try
            {
                return this.client.CreateFtpUser(ftpUser);
            }
            catch (Exception exception)
            {
                throw new Exception("CreateFtpUser---->" + exception.Message);
            }
        }

        /// <summary>
        /// The server type, user name and dcName strings go to the client in this order. Swapping
        /// two of them still compiles, because all three are strings, but it sends the wrong values
        /// to the service.
        /// </summary>
        public StatusPDto DeleteFtpUser(string ftpServerType, string userName, string dcName)
        {
            try
            {
                return this.client.DeleteFtpUser(ftpServerType, userName, dcName);
            }
            catch (Exception exception)
            {
                throw new Exception("DeleteFtpUser---->" + exception.Message);
            }
        }

        public StatusPDto SetFtpPermissions(FolderSecurityPDto folderSecurity)
        {
            try
            {
                return this.client.SetFtpPermissions(folderSecurity);
            }
            catch (Exception exception)
            {
                throw new Exception("SetFtpPermissions---->" + exception.Message);
            }
        }

        public FtpResultPDto CheckFtpUserExistence(string ftpServerType, string userName, string dcName)
        {
            try
            {
                return this.client.CheckFtpUserExistence(ftpServerType, userName, dcName);
            }
            catch (Exception exception)
            {
                throw new Exception("CheckFtpUserExistence---->" + exception.Message);
            }
        }

        public FtpResultPDto EnableDisableFtpUser(FtpUserPDto ftpUser)
        {
            try
            {
                return this.client.EnableDisableFtpUser(ftpUser);
            }
            catch (Exception exception)
            {
                throw new Exception("EnableDisableFtpUser---->" + exception.Message);
            }
        }

        public FtpResultPDto ChangeFtpUserPassword(FtpUserPDto ftpUser)
        {
            try
            {
                return this.client.ChangeFtpUserPassword(ftpUser);
            }
            catch (Exception exception)
            {
                throw new Exception("ChangeFtpUserPassword---->" + exception.Message);
            }
        }

        /// <summary>
        /// Closes the client only when one was created and it is not already closed. Any exception
        /// from Close, such as one raised for a faulted channel, is discarded, so Dispose itself
        /// never throws.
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
