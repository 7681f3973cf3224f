/*
 * Checks connectivity to a SharePoint server, and lists web applications, locales and web
 * templates for a server role. Each method opens a UnitOfWorkScope, resolves an endpoint id in the
 * SharePoint2010 section through Endpoints, and delegates to
 * SharePointWebApplicationProvisioningActionHelper. The connectivity check is staged. It runs the
 * base class check first, then up to three download requests through the MultiRequests endpoint,
 * with a pause before the second and third. The first two are validated, and a failure stops the
 * run. A final call closes the SharePoint sites that were opened. A single StatusDto is replaced
 * or updated at each stage and is what the caller receives.
 */
using System.Net.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.DAL.Core;
using BRARENEX.Provisioning.Endpoints.Constants;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using SPModels = BRARENEX.Workflow.Apis.Models.SharePointServer;
using Shared = BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class SharePointServerTransaction : TransactionBase, ISharePointServerTransaction
    {
        /// <summary>
        /// Endpoint lookup shared by every method here. It is settable, so the constructor's
        /// instance can be replaced.
        /// </summary>
        public IEndpointsTransaction Endpoints { get; set; }

        /// <summary>
        /// The container builds the transactions by their constructors, so the endpoints are handed on here.
        /// </summary>
        public SharePointServerTransaction()
        {
            // Gives each instance its own EndpointsTransaction, so Endpoints is set before any
            // method runs.
            Endpoints = new EndpointsTransaction();
        }

        /// <summary>
        /// Hides the base member of the same name with new, and calls that base member first.
        /// Callers that hold a TransactionBase reference reach the base version instead.
        /// </summary>
        public new Shared.StatusDto CheckSharePointServerConnectivity(SPModels.SharePointSettingsDto sharePointSettingsDto)
        {
            Logs.Info($"Start checking connectivity for the target SharePoint server: '{sharePointSettingsDto.ApplicationName}'.");

            var statusDto = base.CheckSharePointServerConnectivity(sharePointSettingsDto);

            // A cancelled base check returns at once, with no download requests and no
            // site-closing call.
            if (statusDto.Status.Equals(SetupStatus.Cancelled))
            {
                Logs.Info("Process cancelled, SharePoint server connection attempt failed.");

                return statusDto;
            }

            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                // This one MultiRequests endpoint id is reused for all three download requests.
                int multipleRequestsEndpoint = Endpoints.GetEndpointBySectionAndName(ConstEndpointSections.SharePoint2010,
                    ConstEndpointNames.MultiRequests).Id;

                #region First request, check connection within the target SharePoint Farm

                // Runs the first request with the helper's default ordinal. The returned status
                // replaces statusDto, and its Items are then read by the validation.
                statusDto = SharePointWebApplicationProvisioningActionHelper.DownloadWebConfigurationFileFromWebApplication(
                    sharePointSettingsDto.ApplicationName, multipleRequestsEndpoint, statusDto);

                // Returns whether the connection was verified, and also rewrites statusDto by ref.
                // RevertUserChanges is passed on to it.
                bool sharePointConnectionWasVerified = ConfiguratorActionHelperExtension.ValidateStatusResultToCheckSharePointConnectionResult(
                    ref statusDto,
                    statusDto.Items,
                    ConstHttpMessage.SharePoint,
                    ConstGlobal.CheckSharePointConnectionMessage,
                    sharePointSettingsDto.RevertUserChanges);

                // ignore rest of the requests if the first failed
                if (!sharePointConnectionWasVerified)
                {
                    // Returning here disposes the scope and skips the second and third requests as
                    // well as CloseExtraOpenedSharePointSites.
                    return statusDto;
                }

                #endregion

                #region Second request, check connectivity to newly created web application, so in the target farm, SP service account will be granted as administrator

                // Waits for the length in TimeConstants.FiveMinutesInMilliseconds before the
                // second request, so that request starts only after the pause.
                ConfiguratorActionHelperExtension.InjectBreathingTime(TimeConstants.FiveMinutesInMilliseconds);

                // The second request passes ordinal 2 and the RevertUserChanges flag by position.
                statusDto = SharePointWebApplicationProvisioningActionHelper.DownloadWebConfigurationFileFromWebApplication(
                    sharePointSettingsDto.ApplicationName, multipleRequestsEndpoint, statusDto,
                    2, sharePointSettingsDto.RevertUserChanges);

                sharePointConnectionWasVerified = ConfiguratorActionHelperExtension.ValidateStatusResultToCheckSharePointConnectionResult(
                    ref statusDto,
                    statusDto.Items,
                    ConstHttpMessage.SharePoint,
                    ConstGlobal.CheckSharePointConnectionMessage,
                    sharePointSettingsDto.RevertUserChanges);

                // ignore rest of the requests if the second failed
                if (!sharePointConnectionWasVerified)
                {
                    // A failure here, like one in the first request, ends the method before the
                    // site-closing call.
                    Logs.Info("Process cancelled, web application connection attempt failed.");

                    return statusDto;
                }

                #endregion

                #region Third request, check connection without SPS prefix

                // Pauses for the helper's default length before the third request.
                ConfiguratorActionHelperExtension.InjectBreathingTime();

                // Passes ordinalRequest 2 again and turns on the connectivity-message flag. It
                // switches the URL protocol to ConstGlobal.LocalHostSpsProtocol.
                statusDto = SharePointWebApplicationProvisioningActionHelper.DownloadWebConfigurationFileFromWebApplication(
                    sharePointSettingsDto.ApplicationName, multipleRequestsEndpoint, statusDto,
                    ordinalRequest: 2, isCheckConnectivityMessage: true, urlProtocol: ConstGlobal.LocalHostSpsProtocol);

                // The boolean from this third validation is not checked. The method goes on to
                // close the sites whether it passed or failed, and only statusDto carries the
                // outcome.
                sharePointConnectionWasVerified = ConfiguratorActionHelperExtension.ValidateStatusResultToCheckSharePointConnectionResult(
                    ref statusDto,
                    statusDto.Items,
                    ConstHttpMessage.SharePoint,
                    ConstGlobal.CheckSharePointConnectionMessage,
                    sharePointSettingsDto.RevertUserChanges);

                #endregion
            }

            // Close the spSite object
            var response = ConfiguratorActionHelper.CloseExtraOpenedSharePointSites(sharePointSettingsDto.ApplicationName,
                sharePointSettingsDto.ProvisioningEventLog.ServerRoleId,
                Endpoints.GetEndpointBySectionAndName(ConstEndpointSections.SharePoint2010, ConstEndpointNames.SharePointWebApplications)
                    .Id);
            // Reached only after the first two checks have passed. The site-close response,
            // fetched through the SharePointWebApplications endpoint after the scope has ended, is
            // merged into the same statusDto.
            ConfiguratorActionHelperExtension.ValidateStatusResult(ref statusDto, response, ConstHttpMessage.SharePoint, ConstGlobal.CloseSharePointSiteMessage);
            
            Logs.Info("SharePoint server connectivity check request finished.");

            return statusDto;
        }

        #region SharePoint web applications

        /// <summary>
        /// Lists web applications for the settings' ServerRoleId through the ManageWebApplications
        /// endpoint. Unlike the user-specific listing, it passes no method body.
        /// </summary>
        public SPModels.SharePointWebApplicationListDto GetSharePointWebApplications(SPModels.SharePointSettingsDto sharePointSettingsDto)
        {
            SPModels.SharePointWebApplicationListDto sharePointWebAppList;

            Logs.Info($"Starting get SharePoint WebApplications request for : '{sharePointSettingsDto.ApplicationName}' .");

            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                sharePointWebAppList =
                    SharePointWebApplicationProvisioningActionHelper.ListSharePointWebApplications(sharePointSettingsDto.ServerRoleId,
                        Endpoints.GetEndpointBySectionAndName(ConstEndpointSections.SharePoint2010, ConstEndpointNames.ManageWebApplications).Id);
            }

            Logs.Info("SharePoint WebApplications request finished successfully.");

            return sharePointWebAppList;
        }

        /// <summary>
        /// This overload takes a bare server role id, and its behaviour otherwise matches the
        /// settings-based overload.
        /// </summary>
        public SPModels.SharePointWebApplicationListDto GetSharePointWebApplications(int serverRoleId)
        {
            SPModels.SharePointWebApplicationListDto sharePointWebAppList;

            Logs.Info($"Starting get SharePoint WebApplications request with id: '{serverRoleId}' .");

            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                int manageWebAppEndpointId =
                    Endpoints.GetEndpointBySectionAndName(ConstEndpointSections.SharePoint2010, ConstEndpointNames.ManageWebApplications).Id;

                sharePointWebAppList =
                    SharePointWebApplicationProvisioningActionHelper.ListSharePointWebApplications(serverRoleId, manageWebAppEndpointId);
            }

            Logs.Info("SharePoint WebApplications request finished successfully.");

            return sharePointWebAppList;
        }


        #endregion

        /// <summary>
        /// Locales are read through the same ManageWebApplications endpoint that is used for
        /// listing web applications.
        /// </summary>
        public SPModels.SharePointLocaleListDto GetSharePointLocales(int serverRoleId)
        {
            SPModels.SharePointLocaleListDto sharePointLocales;

            Logs.Info($"Starting get SharePoint Locales for request, using server role id: '{serverRoleId}' .");

            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                sharePointLocales =
                    SharePointWebApplicationProvisioningActionHelper.ListSharePointLocales(serverRoleId, Endpoints.GetEndpointBySectionAndName(ConstEndpointSections.SharePoint2010, ConstEndpointNames.ManageWebApplications).Id);
            }

            Logs.Info("SharePoint Locales request finished successfully.");

            return sharePointLocales;
        }

        #region SharePoint web templates

        /// <summary>
        /// Returns the web templates for the DTO's ServerRoleId. Only that field of the DTO is read
        /// here.
        /// </summary>
        public SPModels.SharePointWebTemplateListDto GetSharePointWebTemplates(SPModels.SharePointWebTemplateDto sharePointWebTemplateDto)
        {
            SPModels.SharePointWebTemplateListDto sharePointWebApplicationListDto;

            Logs.Info($"Starting get SharePoint WebTemplates request for Server Role Id: '{sharePointWebTemplateDto.ServerRoleId}' .");

            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                int manageWebAppEndpointId =
                    Endpoints.GetEndpointBySectionAndName(ConstEndpointSections.SharePoint2010, ConstEndpointNames.ManageWebApplications).Id;

                sharePointWebApplicationListDto =
                    SharePointWebApplicationProvisioningActionHelper.ListSharePointWebTemplates(sharePointWebTemplateDto.ServerRoleId, manageWebAppEndpointId, CultureInfo.LCID);
            }

            Logs.Info("SharePoint WebTemplates request finished successfully.");

            return sharePointWebApplicationListDto;
        }
        #endregion
    }
}
