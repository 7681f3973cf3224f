using BRARENEX.Web.Models.SharePointSettingsModel;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using System.Net;
using System;
namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every call blocks on the request. The languages and site templates throw with the status code name on any
    /// reply other than 200 OK; the other calls answer a refusal with its reason (IsSuccess false, ErrorDesc).
    /// </summary>
    public class SharePointConfServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The user's web applications of the role's farm (the back end's sharepoint/{serverRoleId}/web-applications/{userId}),
        /// asked in the user's organization and marked assigned by the user's SharePoint login.
        /// </summary>
        public SharePointUserWebApplicationListModel GetUserSPWebApplications(int serverRoleId, int userId, int organizationId = 0, string userName = null)
        {
            // a refusal (an organization the back end does not know) gives its reason, not an exception
            return SendStatus<SharePointUserWebApplicationListModel>(System.Net.Http.HttpMethod.Get, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(Common.Constants.Config.ServiceRootUrl, "sharepoint/" + serverRoleId + "/web-applications/" + userId)
                .AddParameter("OrganizationId", organizationId).AddParameter("UserName", userName ?? string.Empty));
        }

        /// <summary>
        /// Checks the connection to the web application of the settings' role (the back end's sharepoint-server/connect);
        /// a refusal gives its reason.
        /// </summary>
        public StatusModel CheckSharePointServerConnection(SharePointSettingsModel settings)
        {
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(Common.Constants.Config.ServiceRootUrl, "sharepoint-server/connect"), settings);
        }

        /// <summary>
        /// The web applications of the farm of the settings' role (sharepoint-server/web-applications).
        /// </summary>
        public SharePointWebApplicationListModel GetSharePointWebApplications(SharePointSettingsModel settings)
        {
            return SendStatus<SharePointWebApplicationListModel>(System.Net.Http.HttpMethod.Post, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(Common.Constants.Config.ServiceRootUrl, "sharepoint-server/web-applications"), settings);
        }

        /// <summary>
        /// The web applications of the role's farm (sharepoint-server/{serverRoleId}/web-applications).
        /// </summary>
        public SharePointWebApplicationListModel GetSPWebApplications(int serverRoleId)
        {
            return SendStatus<SharePointWebApplicationListModel>(System.Net.Http.HttpMethod.Get, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(Common.Constants.Config.ServiceRootUrl, "sharepoint-server/" + serverRoleId + "/web-applications"));
        }

        /// <summary>
        /// Assigns the web applications to the user (sharepoint/web-applications/{userId}/assign); the back end answers a
        /// status only.
        /// </summary>
        public StatusModel AssignSPWebApp2User(AssignSharePointWebApplicationModel input)
        {
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(Common.Constants.Config.ServiceRootUrl, "sharepoint/web-applications/" + input.UserId + "/assign"), input);
        }

        /// <summary>
        /// The languages of the site templates of the role's SharePoint farm.
        /// </summary>
        public SharePointLocaleListModel GetSharePointServerLocales(int serverRoleId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("sharepoint-server/" + serverRoleId + "/locales", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<SharePointLocaleListModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// The site templates of the farm in a language, e.g. "sharepoint-server/3/locales/1033/web-templates" for role 3
        /// and locale id 1033.
        /// </summary>
        public SharePointWebTemplateListModel GetSharePointServerWebTemplates(int serverRoleId, int lcId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("sharepoint-server/" + serverRoleId + "/locales/" + lcId + "/web-templates", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<SharePointWebTemplateListModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
    }
}
