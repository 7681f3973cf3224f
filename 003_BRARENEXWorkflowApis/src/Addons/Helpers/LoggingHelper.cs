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

        private static void Write(string message, ServerEndpoint endpoint)
        {
            Logs.Info("Skype " + message + " (endpoint " + endpoint?.ApiEndpointId + ", server " + endpoint?.ServerFarmId + ")");
        }
    }
}
