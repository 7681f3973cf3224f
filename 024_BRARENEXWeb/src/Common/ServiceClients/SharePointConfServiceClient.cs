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
        /// The server role id comes before the action segment in this path, followed by the user
        /// id.
        /// </summary>
        public SharePointUserWebApplicationListModel GetUserSPWebApplications(int serverRoleId, int userId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("o365-sharepoint/" + serverRoleId + "/get-user-webapp/" + userId, null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<SharePointUserWebApplicationListModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// The assignment details travel only in the posted JSON body.
        /// </summary>
        public StatusModel AssignSPWebApp2User(AssignSharePointWebApplicationModel input)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var orgJson = JsonConvert.SerializeObject(input, serializerSettings);
            var response = PostDataAsync("o365-sharepoint/assign-webapp-user", null, orgJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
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
