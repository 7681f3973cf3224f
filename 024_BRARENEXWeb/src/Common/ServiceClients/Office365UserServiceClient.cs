/*
 * Calls the back end's Office 365 user routes: adding, reading and deleting users, changing
 * passwords and licences, and reading or changing a user's Skype Online policies. Reads and the
 * o365-user/skype/update/... posts block on .Result and throw with the status name on anything but
 * 200. Add, password, delete, licence and voice-policy changes go through the base class's
 * SendStatus, with a route built by HcUriBuilder on WebConfig.ServiceRootUrl. UpdateUser ties
 * GetUserDetail, AddUserLicenses and RemoveUserLicenses together to bring a user's licences in
 * line with the edit page.
 */
using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using System.Net;
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.HttpRequest.Uri;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class Office365UserServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The route takes the organization from orgData.OrganizationId, and the whole model is
        /// posted as the body: organization 3 gives POST office365/3/users.
        /// </summary>
        public Office365UserModel AddUser(Office365UserModel orgData)
        {
            // a refusal (a name in use, a field missing) comes back with its reason, not as an exception
            return SendStatus<Office365UserModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(WebConfig.ServiceRootUrl, string.Format("office365/{0}/users", orgData.OrganizationId)), orgData);
        }

        /// <summary>
        /// Both ids come from the model: organization 3 and user 40 give PUT
        /// office365/3/users/40/password, with the model as the body.
        /// </summary>
        public StatusModel ChangeUserPassword(Office365UserPasswordModel orgData)
        {
            // the back end writes no success flag: the outcome is the answer's status
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, new HcUriBuilder(WebConfig.ServiceRootUrl, string.Format("office365/{0}/users/{1}/password", orgData.OrganizationId, orgData.UserId)), orgData);
        }

        /// <summary>
        /// The users of the search model's organization, the page it asks for.
        /// </summary>
        public O365UsersModel GetAllUsers(Office365UserSearchModel userSearch)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var userJson = JsonConvert.SerializeObject(userSearch, serializerSettings);
            // CurrentPage and PageSize are always sent, even as 0: organization 3, page 2 of 20
            // asks office365/3/users?CurrentPage=2&PageSize=20. A null userSearch throws a
            // NullReferenceException before any request is made.
            var response = GetDataAsync(string.Format("office365/{0}/users?CurrentPage={1}&PageSize={2}", userSearch.OrganizationId, userSearch.CurrentPage, userSearch.PageSize), null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<O365UsersModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// GET office365/users/{userId}, with no organization in the route; UpdateUser reads the
        /// user's held subscriptions from it.
        /// </summary>
        public Office365UserModel GetUserDetail(int userId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync(string.Format("office365/users/{0}", userId), null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365UserModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }


        /// <summary>
        /// The user userId of the organization orgId is deleted.
        /// </summary>
        public StatusModel DeleteUser(int userId, int orgId)
        {
            // the back end writes no success flag: the outcome is the answer's status
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, new HcUriBuilder(WebConfig.ServiceRootUrl, string.Format("office365/{0}/users/{1}", orgId, userId)));
        }

        /// <summary>
        /// Adding and removing licences take the same model and differ only in the endpoint path; a refusal (a
        /// subscription with no licence left) comes back with its reason.
        /// </summary>
        public StatusModel AddUserLicenses(O365UpdateLicenseModel model)
        {
            // PUT adds the listed licences: organization 3 and user 40 give
            // office365/3/users/40/licenses.
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, new HcUriBuilder(WebConfig.ServiceRootUrl, string.Format("office365/{0}/users/{1}/licenses", model.OrganizationId, model.O365UserId)), model);
        }

        public StatusModel RemoveUserLicenses(O365UpdateLicenseModel model)
        {
            // DELETE on the same route, with the same model sent as the body to name the licences
            // to remove.
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, new HcUriBuilder(WebConfig.ServiceRootUrl, string.Format("office365/{0}/users/{1}/licenses", model.OrganizationId, model.O365UserId)), model);
        }

        /// <summary>
        /// A user changed on its edit page: it is given the licences (subscriptions) named that it holds not, and
        /// loses those it holds that are not named; the first refusal comes back with its reason.
        /// </summary>
        public Office365UserModel UpdateUser(Office365UserModel model)
        {
            // GetUserDetail throws on any non-200 answer, so a user that cannot be read fails
            // before any licence changes; a null held list counts as none.
            var held = GetUserDetail(model.O365UserId).UserSubscriptions ?? new List<int>();
            // an emptied licence box comes as one 0: no subscription named
            var named = (model.UserSubscriptions ?? new List<int>()).Where(id => id > 0).ToList();
            // Licences named but not held are added: held [1, 2] and named [2, 3] give an add of
            // [3].
            var change = new O365UpdateLicenseModel { O365UserId = model.O365UserId, OrganizationId = model.OrganizationId, UserLicenses = named.Except(held).ToList() };
            // With nothing to add, no request is made and the step counts as a success.
            var status = change.UserLicenses.Any() ? AddUserLicenses(change) : new StatusModel { IsSuccess = true };
            // The same model is reused for removal once the add has returned; in the example
            // above, [1] is removed.
            change.UserLicenses = held.Except(named).ToList();
            // Removal runs only when the add succeeded, so a refused add leaves the held licences
            // untouched.
            if (status.IsSuccess && change.UserLicenses.Any())
                status = RemoveUserLicenses(change);
            // Only the licence outcome is copied back; UpdateUser sends none of the model's other
            // fields to the back end.
            model.IsSuccess = status.IsSuccess;
            model.ErrorCode = status.ErrorCode;
            model.ErrorDesc = status.ErrorDesc;
            return model;
        }
        /// <summary>
        /// Reads the user's Skype policies from o365-user/skype/policies/{organizationId}/{userId},
        /// a route outside the office365/ prefix.
        /// </summary>
        public SkypeOnlineUserPoliciesListModel GetSkypeUserPolicies(int organizationId,int userId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("o365-user/skype/policies/" + organizationId + "/" + userId, null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<SkypeOnlineUserPoliciesListModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
        /// <summary>
        /// Returns the user's Skype dashboard; a non-200 answer throws with its status name.
        /// </summary>
        public SkypeOnlineUserDashboardModel GetSkypeUserDetails(int organizationId, int userId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            // the user's Skype for Business Online details (its policies) at the route the back end serves
            var response = GetDataAsync("office365/" + organizationId + "/users/" + userId + "/skype", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<SkypeOnlineUserDashboardModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
        /// <summary>
        /// Unlike the other policy changes, this one goes through SendStatus on an office365/
        /// route; the rest POST to o365-user/skype/update/....
        /// </summary>
        public StatusModel UpdateUserVoicePolicy(UpdateSkypeUserPolicyModel updateSkypeUserPolicyModel)
        {
            // the user's voice policy route of the back end (PUT office365/{organizationId}/users/{o365UserId}/voice-policy); its status is the outcome
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, new HcUriBuilder(WebConfig.ServiceRootUrl, string.Format("office365/{0}/users/{1}/voice-policy", updateSkypeUserPolicyModel.OrganizationId, updateSkypeUserPolicyModel.UserId)), updateSkypeUserPolicyModel);
        }
        /// <summary>
        /// Posts the whole policy model to o365-user/skype/update/client-policy. The six methods
        /// below follow the same steps and differ only in the last route segment.
        /// </summary>
        public StatusModel UpdateUserClientPolicy(UpdateSkypeUserPolicyModel updateSkypeUserPolicyModel)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var dataJson = JsonConvert.SerializeObject(updateSkypeUserPolicyModel, serializerSettings);
            var response = PostDataAsync("o365-user/skype/update/client-policy", null, dataJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
        /// <summary>
        /// Same steps, posting to the mobility-policy segment.
        /// </summary>
        public StatusModel UpdateUserMobilityPolicy(UpdateSkypeUserPolicyModel updateSkypeUserPolicyModel)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var dataJson = JsonConvert.SerializeObject(updateSkypeUserPolicyModel, serializerSettings);
            var response = PostDataAsync("o365-user/skype/update/mobility-policy", null, dataJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
        /// <summary>
        /// Same steps, posting to the location-policy segment.
        /// </summary>
        public StatusModel UpdateUserLocationPolicy(UpdateSkypeUserPolicyModel updateSkypeUserPolicyModel)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var dataJson = JsonConvert.SerializeObject(updateSkypeUserPolicyModel, serializerSettings);
            var response = PostDataAsync("o365-user/skype/update/location-policy", null, dataJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
        /// <summary>
        /// Same steps, posting to the archiving-policy segment.
        /// </summary>
        public StatusModel UpdateUserArchivingPolicy(UpdateSkypeUserPolicyModel updateSkypeUserPolicyModel)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var dataJson = JsonConvert.SerializeObject(updateSkypeUserPolicyModel, serializerSettings);
            var response = PostDataAsync("o365-user/skype/update/archiving-policy", null, dataJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
        /// <summary>
        /// Same steps, posting to the externalaccess-policy segment.
        /// </summary>
        public StatusModel UpdateUserExternalAccessPolicy(UpdateSkypeUserPolicyModel updateSkypeUserPolicyModel)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var dataJson = JsonConvert.SerializeObject(updateSkypeUserPolicyModel, serializerSettings);
            var response = PostDataAsync("o365-user/skype/update/externalaccess-policy", null, dataJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
        /// <summary>
        /// Same steps, posting to the conferencing-policy segment.
        /// </summary>
        public StatusModel UpdateUserConferencingPolicy(UpdateSkypeUserPolicyModel updateSkypeUserPolicyModel)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var dataJson = JsonConvert.SerializeObject(updateSkypeUserPolicyModel, serializerSettings);
            var response = PostDataAsync("o365-user/skype/update/conferencing-policy", null, dataJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
        /// <summary>
        /// Same steps, posting to the dialplan-policy segment; a non-200 answer throws with its
        /// status name.
        /// </summary>
        public StatusModel UpdateUserDialPlanPolicy(UpdateSkypeUserPolicyModel updateSkypeUserPolicyModel)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var dataJson = JsonConvert.SerializeObject(updateSkypeUserPolicyModel, serializerSettings);
            var response = PostDataAsync("o365-user/skype/update/dialplan-policy", null, dataJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
    }
}
