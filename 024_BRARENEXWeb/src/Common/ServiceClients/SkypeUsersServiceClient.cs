/*
 * Wraps the back end's Skype user routes. These cover paging users, adding, deleting, enabling or
 * disabling them, reading and updating their general, advanced, telephony, policy and
 * call-forwarding settings, changing passwords, and checking and adding bulk user lists. Simple
 * calls pass a route and model to GetResponse or SendStatus and read the answer with
 * GetResultModel. Where the back end answers in its own shape, the answer is read as JSON and
 * copied into the web models here. Those shapes are a page object, a generalSettings wrapper,
 * feasible and rejected lists, and a message. The class declares no fields, so its methods have no
 * required call order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using BRARENEX.Core.Models;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Constants;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class SkypeUsersServiceClient : ServiceClientBase
    {
        #region Users

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeUserListModel GetAllSkypeUsers(SkypeUserSearchModel orgSearch)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeUsers.GetAll, orgSearch);
            // the back end answers one page: its users (result) and the count of all it found (totalCount)
            var page = response.IsSuccessStatusCode ? GetResultModel<JObject>(response) : null;
            // A failed status skips reading the body, which gives an empty list and a total of 0.
            // Page number and size are echoed from the request, not the answer. Example: a page of
            // 10 out of 37 users gives 10 SkypeUsers and TotalRecords 37.
            return new SkypeUserListModel
            {
                SkypeUsers = page?["result"]?.ToObject<List<SkypeUserModel>>() ?? new List<SkypeUserModel>(),
                TotalRecords = (int?)page?["totalCount"] ?? 0,
                CurrentPage = orgSearch.CurrentPage,
                PageSize = orgSearch.PageSize
            };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeUserModel AddSkypeUser(SkypeUserModel orgData)
        {
            // the route names the user's SIP domain SipDomainId; a refusal comes back with the back end's reason
            var user = JObject.FromObject(orgData);
            // The model is turned into a JObject first so that the SipDomainId key can be added
            // next to the model's own serialized properties.
            user["SipDomainId"] = orgData.SIPDomainId;
            return SendStatus<SkypeUserModel>(ApiRoutes.SkypeUsers.Add, user);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteSkypeUsers(int userId)
        {
            return SendStatus<StatusModel>(ApiRoutes.SkypeUsers.Delete(userId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeUserModel GetSkypeSkypeUsersDetail(int userId)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeUsers.GetSkypeUsersById(userId));
            return  GetResultModel<SkypeUserModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeGeneralProfileModel GetUserGeneralProfile(int userId)
        {
            // The route takes the user id as a string.
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeUsers.GetUserGeneralProfile(userId.ToString()));
            // the back end answers the profile as generalSettings
            var profile = GetResultModel<JToken>(response)?["generalSettings"]?.ToObject<SkypeGeneralProfileModel>() ?? new SkypeGeneralProfileModel();
            // The user id is set after reading, so even an empty profile, from no answer or no
            // generalSettings, carries the requested user id.
            profile.SkypeUserId = userId;
            return profile;
        }

       

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateGeneralProfile(SkypeGeneralProfileModel model)
        {
            return SendStatus<StatusModel>(ApiRoutes.SkypeUsers.UpdateGeneralProfile, model);
        }

        /// <summary>
        /// Returns Skype User Advanced Settings 
        /// </summary>
        /// <param name="userId"> User Id</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeAdvancedSettingsModel GetUserAdvancedProperties(int userId)
        {
            var response = GetResponse(ApiRoutes.SkypeUsers.GetAdvancedProperties(userId.ToString()));
            return GetResultModel<SkypeAdvancedSettingsModel>(response);
        }

        /// <summary>
        /// Method to Update User Advanced Settings
        /// </summary>
        /// <param name="model">SkypeAdvancedSettingsModel Model</param>
        /// <returns>Status model </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeUserResponse UpdateUserAdvancedProperties(SkypeAdvancedSettingsModel model)
        {
            // Advanced settings and policy settings share this model type but go to separate
            // routes, each through SendStatus.
            return SendStatus<SkypeUserResponse>(ApiRoutes.SkypeUsers.UpdateAdvancedProperties, model);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateSkypeUserTelephonySettings(SkypeUserTelephonySettingsModel model)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeUsers.UpdateTelephonySettings, model);
            // The outcome here comes only from the StatusModel the back end writes in its body.
            // The same holds for ChangePassword and the forwarding update below.
            return base.GetResultModel<StatusModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeUserResponse UpdateSkypeUserPolicySettings(SkypeAdvancedSettingsModel model)
        {
            return SendStatus<SkypeUserResponse>(ApiRoutes.SkypeUsers.UpdatePolicySettings, model);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel ChangePassword(SkypeUserChangePasswordModel model)
        {
            var response = GetResponse(ApiRoutes.SkypeUsers.ChangePassword, model);
            return GetResultModel<StatusModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateForwardCallingSettings(SkypeUserForwardingSettingsModel model)
        {
            var response = GetResponse(ApiRoutes.SkypeUsers.UpdateForwardingSettings,model);
            return GetResultModel<StatusModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeUserForwardingSettingsModel GetForwardCallingSettings(int userId)
        {
            var response = GetResponse(ApiRoutes.SkypeUsers.GetForwardingSettings(userId.ToString()));
            return GetResultModel<SkypeUserForwardingSettingsModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel EnableDisableUser(SkypeUserStatusModel inputModel)
        {
            // Enabling and disabling share one route, and the posted status model says which one
            // is asked for.
            return SendStatus<StatusModel>(ApiRoutes.SkypeUsers.UpdateUserStatus, inputModel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeBulkUsersListModel CheckBulkSkypeUserFeasibility(SkypeBulkUsersListModel model)
        {
            // Posts the whole bulk model and reads the answer back in the same shape.
            // CheckFeasibiltyOfSkypeBulkUsers uses the same route but reshapes its answer.
            var response = GetResponse(ApiRoutes.SkypeUsers.CheckBulkOperationFeasibility,model);
            return GetResultModel<SkypeBulkUsersListModel >(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeBulkUsersListModel AddBulkSkypeUser(SkypeBulkUsersListModel inputModel)
        {
            // Same route as SaveBulkUsers, but this method returns the answer as a bulk list model
            // instead of a message.
            var response = GetResponse(ApiRoutes.SkypeUsers.AddBulk, inputModel);
            return GetResultModel<SkypeBulkUsersListModel>(response);
        }
        /// <summary>
        /// The bulk file's users as the back end judges them against the organization's SIP domains: the feasible
        /// ones, then those it refused (IsErrorExists, Feasibility saying why).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeBulkUserListResponse CheckFeasibiltyOfSkypeBulkUsers(List<SkypeBulkUserModel> users, int organizationId)
        {
            // The users and the organization id are wrapped in the bulk model the route expects.
            var response = GetResponse(ApiRoutes.SkypeUsers.CheckBulkOperationFeasibility, new SkypeBulkUsersListModel { OrganizationId = organizationId, Users = users });
            // A failed status leaves result null, so both lists below come out empty while
            // IsSuccess reports false.
            var result = response.IsSuccessStatusCode ? GetResultModel<JObject>(response)?["result"] : null;
            var judged = new List<SkypeBulkUserModel>();
            // Feasible users are added first, then rejected ones. Example: an answer with 3
            // feasible and 2 rejected users gives 5 users, the last 2 of them rejected.
            foreach (var kind in new[] { "FeasibleUsers", "RejectedUsers" })
            {
                judged.AddRange(result?[kind]?.ToObject<List<SkypeBulkUserModel>>() ?? new List<SkypeBulkUserModel>());
            }
            // IsSuccess reflects only the HTTP status, so rejected users do not make it false.
            return new SkypeBulkUserListResponse { IsSuccess = response.IsSuccessStatusCode, SkypeBulkUsersList = judged };
        }

        /// <summary>
        /// Asks the back end to add the bulk list's users (in the background); its message, or why it refused.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseMessage SaveBulkUsers(SkypeBulkUsersListModel model)
        {
            var response = GetResponse(ApiRoutes.SkypeUsers.AddBulk, model);
            // The answer is read as any JSON token and kept only when it is an object, so a bare
            // string or array supplies no message fields.
            var answer = GetResultModel<JToken>(response) as JObject;
            // The message is the answer's message, else its nested error.message, else the HTTP
            // reason phrase. Example: a 400 answer carrying only error.message gives Failure with
            // that nested text.
            return new ResponseMessage
            {
                Type = response.IsSuccessStatusCode ? ResultType.Success : ResultType.Failure,
                Message = (string)answer?["message"] ?? (string)answer?["error"]?["message"] ?? response.ReasonPhrase
            };
        }

        /// <summary>
        /// The line URIs assigned to the user (the Skype servers' line URIs the back end lists for it).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceResult<List<dynamic>> GetUserLineUris(int userId)
        {
            // UserId together with UserOnly narrows the shared LineUris route to this user's line
            // URIs.
            var response = GetResponse(ApiRoutes.SkypeServer.LineUris, new LineUriSearchModel { UserId = userId, UserOnly = true });
            // The answer is read as a raw JSON array. A failed status gives null and so an empty
            // list.
            var lineUris = response.IsSuccessStatusCode ? GetResultModel<JArray>(response) : null;
            // Each array item stays a JSON token, exposed as dynamic so callers read its fields by
            // name.
            return new ServiceResult<List<dynamic>> { Data = lineUris?.Cast<dynamic>().ToList() ?? new List<dynamic>() };
        }
        #endregion  Users
    }
}
