/*
 * Lists the SharePoint web applications open to a user and applies a user's web application
 * revocations and assignments on a server role. Each method opens a UnitOfWorkScope and resolves
 * numeric endpoint ids through Endpoints, within the SharePoint2010 section. It then hands the
 * actual work to SharePointWebApplicationProvisioningActionHelper. During assignment, one
 * StatusDto is passed by reference through every upload and validation step, so it collects the
 * outcome of the whole request.
 */
using System.Net.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Logging;
using BRARENEX.DAL.Core;
using BRARENEX.Provisioning.Endpoints.Constants;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using SPModels = BRARENEX.Workflow.Apis.Models.SharePointServer;
using Shared = BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class SharePointConfTransaction : TransactionBase, ISharePointConfTransaction
    {
        /// <summary>
        /// Turns an endpoint section and name into the numeric id that the helpers take. It is
        /// settable, so the instance made in the constructor can be replaced afterwards.
        /// </summary>
        public IEndpointsTransaction Endpoints { get; set; }

        /// <summary>
        /// The container builds the transactions by their constructors, so the endpoints are handed on here.
        /// </summary>
        public SharePointConfTransaction()
        {
            // A new EndpointsTransaction is made for each instance, so Endpoints is not null
            // unless a caller later sets it to null.
            Endpoints = new EndpointsTransaction();
        }

        /// <summary>
        /// Builds the result in two steps: it lists the web applications through the
        /// ManageWebApplications endpoint, passing the search's MethodBody along. It then replaces
        /// that list with one that has the user's assignments appended, looked up through the
        /// UserProfileServiceApplication endpoint. A null webAppSearch fails at the first log line,
        /// because the log reads its UserName.
        /// </summary>
        public SPModels.SharePointUserWebApplicationListDto GetUserSPWebApplications(SPModels.SharePointUserWebApplicationSearchDto webAppSearch)
        {
            SPModels.SharePointUserWebApplicationListDto sharePointWebAppList;

            Logs.Info($"Starting get User's SharePoint WebApplications request for User: '{webAppSearch.UserName}', ServerRoleId: '{webAppSearch.ServerRoleId}' .");

            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                int manageWebAppEndpoint = Endpoints.GetEndpointBySectionAndName(ConstEndpointSections.SharePoint2010, ConstEndpointNames.ManageWebApplications).Id;

                // The first list is only an intermediate value. The returned list is the one
                // produced by AppendAssignedWebApplicationList.
                sharePointWebAppList =
                    SharePointWebApplicationProvisioningActionHelper.ListSharePointWebApplications(webAppSearch.ServerRoleId,
                        manageWebAppEndpoint,
                        webAppSearch.MethodBody);

                // Append the assignments to web apps
                sharePointWebAppList = SharePointWebApplicationProvisioningActionHelper.AppendAssignedWebApplicationList(sharePointWebAppList,
                    webAppSearch.ServerRoleId,
                    webAppSearch.UserName,
                    Endpoints.GetEndpointBySectionAndName(ConstEndpointSections.SharePoint2010, ConstEndpointNames.UserProfileServiceApplication).Id);

            }

            Logs.Info("SharePoint WebApplications request finished successfully.");

            return sharePointWebAppList;
        }

        /// <summary>
        /// When WebAppRevokeMethodBody and WebAppAssignMethodBody are both null, only the targets
        /// are set and the StatusDto comes back unchanged from its default.
        /// </summary>
        public Shared.StatusDto AssignSPWebApp2User(SPModels.AssignSharePointWebApplicationDto assignWebAppDto)
        {
            Logs.Info($"Start assigning SharePointWebApplications for the user: '{assignWebAppDto.UserName}'.");

            Shared.StatusDto statusDto = new Shared.StatusDto();

            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                #region Set the web applications target

                // One endpoint id serves the target setting and both uploads.
                int manageWebAppEndpointId = Endpoints.GetEndpointBySectionAndName(ConstEndpointSections.SharePoint2010, ConstEndpointNames.ManageWebApplications)
                    .Id;

                // Every web application takes the request's ServerRoleId, overwriting its own,
                // before its target is set. An empty list skips this step.
                foreach (var webAppToBeAssigned in assignWebAppDto.SharePointWebApplications)
                {
                    webAppToBeAssigned.ServerRoleId = assignWebAppDto.ServerRoleId;
                    SharePointWebApplicationProvisioningActionHelper.SetTargetWebApplication(webAppToBeAssigned, manageWebAppEndpointId);
                }

                #endregion


                #region Revoke the web applications

                // The revocation upload runs before the assignment upload. When both bodies are
                // present, both results are folded into the same statusDto.
                if (assignWebAppDto.WebAppRevokeMethodBody != null)
                {
                    // Get target host
                    string targetHost = FileNameHelper.GetUrlHost(ConstRegex.ExtractUrlHostRegExPattern);
                    // Sends the body with HTTP PUT and uses the user name as configPath. statusDto
                    // is passed by ref, so the helper can change it.
                    var httpResponseMessages = SharePointWebApplicationProvisioningActionHelper.UploadFiles2SharePointServer(
                        ref statusDto,
                        assignWebAppDto.ServerRoleId,
                        assignWebAppDto.WebAppRevokeMethodBody,
                        targetHost, manageWebAppEndpointId, httpAction: HttpMethod.Put, configPath: assignWebAppDto.UserName);

                    // Folds the HTTP responses from the upload into statusDto.
                    ConfiguratorActionHelperExtension.ValidateStatusResultFromSPServer(ref statusDto,
                        httpResponseMessages,
                        ConstHttpMessage.SharePoint,
                        ConstGlobal.ImportWebApplicationMessage);
                }


                #endregion


                #region Assign the web applications to user

                // Uses the same upload and validation pattern as the revocation block, but with
                // the assignment body.
                if (assignWebAppDto.WebAppAssignMethodBody != null)
                {
                    // Get target host
                    string targetHost = FileNameHelper.GetUrlHost(ConstRegex.ExtractUrlHostRegExPattern);
                    var httpResponseMessages = SharePointWebApplicationProvisioningActionHelper.UploadFiles2SharePointServer(
                        ref statusDto,
                        assignWebAppDto.ServerRoleId,
                        assignWebAppDto.WebAppAssignMethodBody,
                        targetHost, manageWebAppEndpointId, httpAction: HttpMethod.Put, configPath: assignWebAppDto.UserName);

                    ConfiguratorActionHelperExtension.ValidateStatusResultFromSPServer(ref statusDto,
                        httpResponseMessages,
                        ConstHttpMessage.SharePoint,
                        ConstGlobal.ImportWebApplicationMessage);
                }


                #endregion
            }

            // Returned whether or not the uploads succeeded, so callers have to read its status.
            return statusDto;
        }
    }
}
