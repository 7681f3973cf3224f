using BRARENEX.Web.Models.SharePointSettingsModel;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using System.Net;
using System;
namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every call blocks on the request and throws with the status code name on any reply other
    /// than 200 OK.
    /// </summary>
    public class SharePointConfServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The user's web applications of the role's farm (the back end's sharepoint/{serverRoleId}/web-applications/{userId}),
        /// asked in the user's organization and marked assigned by the user's SharePoint login.
        /// </summary>
        public SharePointUserWebApplicationListModel GetUserSPWebApplications(int serverRoleId, int userId, int organizationId = 0, string userName = null)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("sharepoint/" + serverRoleId + "/web-applications/" + userId + "?OrganizationId=" + organizationId + "&UserName=" + Uri.EscapeDataString(userName ?? string.Empty), null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<SharePointUserWebApplicationListModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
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
