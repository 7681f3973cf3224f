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
        /// The path begins with the role id and contains literal spaces, so it depends on the HTTP
        /// client escaping them and on the backend route matching the escaped text.
        /// </summary>
        public SharePointLocaleListModel GetSharePointServerLocales(int serverRoleId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync(serverRoleId + "/sharepoint/get regional settings", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<SharePointLocaleListModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// lcId sits between "sharepoint" and the action segment, giving a path such as
        /// "3/sharepoint/1033/get site collection templates" for role 3 and locale id 1033.
        /// </summary>
        public SharePointWebTemplateListModel GetSharePointServerWebTemplates(int serverRoleId, int lcId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync(serverRoleId + "/sharepoint/" + lcId + "/get site collection templates", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<SharePointWebTemplateListModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
    }
}
