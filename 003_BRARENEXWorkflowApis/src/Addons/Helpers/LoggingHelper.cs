using System;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Addons.Helpers
{
    /// <summary>
    /// Writes each Skype for Business provisioning request and its outcome to the application log, with the
    /// server role's endpoint it went to.
    /// </summary>
    public class LoggingHelper
    {
        #region Federated SIP domains

        public void AddFederatedSipDomainRequest(ServerEndpoint endpoint)
        {
            Write("AddFederatedSipDomain request", endpoint);
        }

        public void AddFederatedSipDomainResponse(int statusId, int federatedDomainId, ServerEndpoint endpoint)
        {
            Write("AddFederatedSipDomain response: status " + statusId + ", federated domain " + federatedDomainId, endpoint);
        }

        public void AddFederatedSipDomainResponse(Exception ex, ServerEndpoint endpoint)
        {
            Write("AddFederatedSipDomain failed: " + ex, endpoint);
        }

        public void DeleteFederatedSipDomainRequest(ServerEndpoint endpoint)
        {
            Write("DeleteFederatedSipDomain request", endpoint);
        }

        public void DeleteFederatedSipDomainResponse(int statusId, ServerEndpoint endpoint)
        {
            Write("DeleteFederatedSipDomain response: status " + statusId, endpoint);
        }

        #endregion

        #region Line URIs

        public void AddLineUriRequest(ServerEndpoint endpoint)
        {
            Write("AddLineUri request", endpoint);
        }

        /// <summary>
        /// The Skype server's status, or the id of the line URI's row once it is kept.
        /// </summary>
        public void AddLineUriResponse(int statusOrLineUriId, ServerEndpoint endpoint)
        {
            Write("AddLineUri response: " + statusOrLineUriId, endpoint);
        }

        public void AddLineUriResponse(Exception ex, ServerEndpoint endpoint)
        {
            Write("AddLineUri failed: " + ex, endpoint);
        }

        public void SetEmergencyLocationResponse(int statusId, ServerEndpoint endpoint)
        {
            Write("SetUserEmergencyLocation response: status " + statusId, endpoint);
        }

        public void GetLineUriByIdRequest(ServerEndpoint endpoint)
        {
            Write("GetLineUriById request", endpoint);
        }

        public void GetLineUriByIdResponse(int statusId, ServerEndpoint endpoint)
        {
            Write("GetLineUriById response: status " + statusId, endpoint);
        }

        public void DeleteLineUriRequest(ServerEndpoint endpoint)
        {
            Write("DeleteLineUri request", endpoint);
        }

        public void DeleteLineUriResponse(int statusId, ServerEndpoint endpoint)
        {
            Write("DeleteLineUri response: status " + statusId, endpoint);
        }

        #endregion

        private static void Write(string message, ServerEndpoint endpoint)
        {
            Logs.Info("Skype " + message + " (endpoint " + endpoint?.ApiEndpointId + ", server " + endpoint?.ServerFarmId + ")");
        }
    }
}
