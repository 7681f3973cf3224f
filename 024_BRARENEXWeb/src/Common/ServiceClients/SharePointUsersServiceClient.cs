using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Constants;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json.Linq;
using Features = BRARENEX.Web.Common.Enums.Enums.Features;
using LicenseResult = BRARENEX.Web.Common.Enums.Enums.ErrorCodes.SycnSharePointUserAPIResult;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Each method reads the result from the response body as the model it returns, blocking on
    /// Result until that finishes.
    /// </summary>
    public class SharePointUsersServiceClient : ServiceClientBase
    {
        #region Public_Methods

        /// <summary>
        /// A user is identified by both user id and site id, so the same user id may need a
        /// different site id for a different lookup.
        /// </summary>
        public SharePointUserModel GetUserDetail(int userId, int siteId)
        {
            // Ints are formatted into the query string, e.g. userId 7 and siteId 3 give
            // "?userId=7&siteId=3".
            // the back end answers the user as its Result (none when there is no such user)
            SharePointUserModel _Output = Answer(GetResponse(ApiRoutes.SharePointUsers.GetById(siteId, userId)))?["Result"]?.ToObject<SharePointUserModel>();
            return _Output;
        }

        /// <summary>
        /// The search criteria go in the request body, hence POST for a read.
        /// </summary>
        public SharePointUsersModel GetAllUsers(SharePointUsersSearchModel searchModel)
        {
            // the back end answers the page as Result with the count of all matches, or only a Message
            var answer = Answer(GetResponse(ApiRoutes.SharePointUsers.GetAll, searchModel));
            SharePointUsersModel _Output = new SharePointUsersModel
            {
                SPUsers = answer?["Result"]?.ToObject<List<SharePointUserModel>>() ?? new List<SharePointUserModel>(),
                TotalRecords = (int?)answer?["TotalCount"] ?? 0,
                CurrentPage = searchModel.CurrentPage,
                PageSize = searchModel.PageSize,
                IsSuccess = answer?["Result"] != null,
                ErrorDesc = (string)answer?["Message"]
            };
            return _Output;
        }

        public SharePointUserModel AddUser(SharePointUserModel inputModel)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPUsers.BASE_SP_USER_URL + Actions.SPUsers.ADD_USER;
            HttpResponseMessage output = Post(serviceUrl, inputModel);
            SharePointUserModel _Output = output.Content.ReadAsAsync<SharePointUserModel>().Result;
            return _Output;
        }

        /// <summary>
        /// The key is named spUserId here, unlike the userId used by the read calls.
        /// </summary>
        public StatusModel DeleteSharePointUser(int spUserId, int siteId)
        {
            // No body is sent; the ids in the route identify the user to remove.
            StatusModel _Output = Status(GetResponse(ApiRoutes.SharePointUsers.Delete(siteId, spUserId)), DeletedAnswer);
            return _Output;
        }

        /// <summary>
        /// The password model is posted in the request body, not placed in the address.
        /// </summary>
        public StatusModel ChangePassword(SharePointUserChangePasswordModel model)
        {
            StatusModel _Output = Status(GetResponse(ApiRoutes.SharePointUsers.ChangePassword(model.SiteId, model.SPUserId), model), UpdatedAnswer);
            return _Output;
        }

        /// <summary>
        /// Saves a user's roles through the users module, separate from the group-role update in
        /// the groups client.
        /// </summary>
        public StatusModel SaveSharePointRoles(SharePointRoleListModel model)
        {
            // the roles chosen are those named in SelectedRoles
            if (model.SelectedRoles != null)
            {
                model.SharePointRoles = model.SelectedRoles.Select(r => new SharePointRoleModel { RoleName = r }).ToList();
            }
            StatusModel _Output = Status(GetResponse(ApiRoutes.SharePointUsers.SaveRoles(model.SiteId, model.SPUserId), model), UpdatedAnswer);
            return _Output;
        }

        public StatusModel UpdateGeneralProfile(SharePointGeneralProfileModel model)
        {
            StatusModel _Output = Status(GetResponse(ApiRoutes.SharePointUsers.UpdateGeneralProfile(model.SiteId, model.SPUserId), model), UpdatedAnswer);
            return _Output;
        }

        /// <summary>
        /// Lists the roles available on a site, not those held by a user; see
        /// GetSharePointUserRoles for those.
        /// </summary>
        public SharePointRoleListModel GetAllRoles(int siteId)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPUsers.BASE_SP_USER_URL + Actions.SPUsers.GET_ALL_SP_ROLES + "?siteId=" + siteId;
            HttpResponseMessage output = Get(serviceUrl);
            SharePointRoleListModel _Output = output.Content.ReadAsAsync<SharePointRoleListModel>().Result;
            return _Output;
        }

        /// <summary>
        /// The parameter order here is siteId then userId, the reverse of GetUserDetail and
        /// GetUserGeneralProfile.
        /// </summary>
        public SharePointRoleListModel GetSharePointUserRoles(int siteId, int userId)
        {
            // the back end answers the roles as Result, or only a Message when it can't tell them
            var answer = Answer(GetResponse(ApiRoutes.SharePointUsers.GetRoles(siteId, userId)));
            SharePointRoleListModel _Output = new SharePointRoleListModel
            {
                SiteId = siteId,
                SPUserId = userId,
                SharePointRoles = answer?["Result"]?.ToObject<List<SharePointRoleModel>>() ?? new List<SharePointRoleModel>(),
                IsSuccess = answer?["Result"] != null,
                ErrorDesc = (string)answer?["Message"]
            };
            return _Output;
        }

        /// <summary>
        /// Same keys as GetUserDetail but a different action, returning the same model type.
        /// </summary>
        public SharePointUserModel GetUserGeneralProfile(int userId, int siteId)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPUsers.BASE_SP_USER_URL + Actions.SPUsers.GET_USER_GENERAL_PROFILE + "?userId=" + userId + "&siteId=" + siteId;
            HttpResponseMessage output = Get(serviceUrl);
            SharePointUserModel _Output = output.Content.ReadAsAsync<SharePointUserModel>().Result;
            return _Output;
        }

        /// <summary>
        /// Returns directory users rather than site users, keyed only by site.
        /// </summary>
        public ActiveDirectoryUsersListModel GetSharePointExistingUsers(int siteId)
        {
            var answer = Answer(GetResponse(ApiRoutes.SharePointUsers.GetExisting(siteId)));
            ActiveDirectoryUsersListModel _Output = new ActiveDirectoryUsersListModel
            {
                Users = answer?["Result"]?.ToObject<List<ActiveDirectoryUserModel>>() ?? new List<ActiveDirectoryUserModel>()
            };
            return _Output;
        }

        /// <summary>
        /// Adds the user to its site (SPUserId 0), or gives a user of the site the roles chosen. The
        /// add's outcome as a code: 1 added, 0 a user of the site already, 3 a new user without a
        /// password (the back end refuses the input), -1 refused otherwise (the back end's reason in the model's ErrorDesc).
        /// </summary>
        public int UpdateSharePointUser(SharePointUserModel inputModel)
        {
            if (inputModel.SPUserId != 0)
            {
                return SaveSharePointRoles(new SharePointRoleListModel { SiteId = inputModel.SiteId, SPUserId = inputModel.SPUserId, SelectedRoles = inputModel.SelectedRoles }).IsSuccess ? 1 : -1;
            }
            if (inputModel.SelectedRoles != null)
            {
                inputModel.SharePointRoles = inputModel.SelectedRoles.Select(r => new SharePointRoleModel { RoleName = r }).ToList();
            }
            inputModel.UserPassword = inputModel.UserPassword ?? inputModel.Password;
            using (var response = GetResponse(ApiRoutes.SharePointUsers.Add, inputModel))
            {
                // a refusal's reason (the back end's message, or its model check's errors) is kept in the model's ErrorDesc
                var answer = Answer(response);
                inputModel.ErrorDesc = (string)answer?["Message"] ?? (answer?["Errors"] is JArray errors ? string.Join(" ", errors) : null);
                if (!response.IsSuccessStatusCode)
                {
                    return inputModel.CreateNewUser && string.IsNullOrEmpty(inputModel.UserPassword) ? 3 : -1;
                }
                var message = inputModel.ErrorDesc;
                return message == AddedAnswer ? 1 : message == DuplicateAnswer ? 0 : -1;
            }
        }

        /// <summary>
        /// Changes the user's password; 2 when changed, -1 when the back end refused it.
        /// </summary>
        public int UpdateSharePointUserPassword(SharePointUserChangePasswordModel model, int spUserId, int siteId)
        {
            model.SPUserId = spUserId;
            model.SiteId = siteId;
            return ChangePassword(model).IsSuccess ? 2 : -1;
        }

        /// <summary>
        /// The user with its roles on the site, for its tabs.
        /// </summary>
        public SharePointUserModel GetSharePointUserTabsData(int spUserId, int siteId)
        {
            var user = GetUserDetail(spUserId, siteId) ?? new SharePointUserModel { SPUserId = spUserId, SiteId = siteId };
            user.SharePointRoles = GetSharePointUserRoles(siteId, spUserId).SharePointRoles;
            return user;
        }

        /// <summary>
        /// Whether the site's farm answers for the user (tells its roles).
        /// </summary>
        public bool CheckSharePointFeatureStatus(int siteId, int spUserId)
        {
            return GetSharePointUserRoles(siteId, spUserId).IsSuccess;
        }

        /// <summary>
        /// The domain of the site's users' logins: the site's domain.
        /// </summary>
        public SharePointUserDomainModel GetSharePointUserDomain(int siteId)
        {
            var site = GetResultModel<SharePointSiteModel>(GetResponse(ApiRoutes.SharePointSites.GetById(siteId)));
            return new SharePointUserDomainModel { Domain = site?.SPDomain, IsSuccess = site != null };
        }

        /// <summary>
        /// The organization of the signed-in user (an empty one when the user belongs to none).
        /// </summary>
        public OrganizationModel GetOrganization()
        {
            var user = new UsersServiceClient().GetUserDetail(SessionObjects.LoginedUserId);
            var organization = user != null && user.OrganizationId > 0 ? new OrganizationServiceClient().GetExchangeOrganizationsDetail(user.OrganizationId) : null;
            return organization ?? new OrganizationModel();
        }

        /// <summary>
        /// The licence service's answer (through the back end) whether the licence holds the
        /// feature for the account; a refusal is an expired licence.
        /// </summary>
        public MtMailboxProxyResult LicenseCheck(string accountName, string mailboxName, int feature)
        {
            // as the licence's other answers: granted when answered 200 with no error code
            var response = GetResponse(ApiRoutes.SharePointUsers.CheckLicense, new { RoleName = ((Features)feature).ToString(), ResourceName = accountName, ResourceCount = 1 });
            var answer = Answer(response);
            var valid = response.IsSuccessStatusCode && answer != null && string.IsNullOrEmpty((string)answer["ErrorCode"]);
            return new MtMailboxProxyResult { ResultCode = (int)(valid ? LicenseResult.ValidLicense : LicenseResult.LicenseExpired) };
        }

        /// <summary>
        /// Whether the licence holds the SharePoint membership of the user.
        /// </summary>
        public bool LicenseCheck(string userName)
        {
            return LicenseCheck(userName, string.Empty, (int)Features.SharePointMembersLicense).ResultCode == (int)LicenseResult.ValidLicense;
        }

        #endregion

        #region The back end's answers

        // The back end answers these routes 200 with { Fields, Message } whether it did the work or
        // not: the message it gives when it did tells the outcome.
        private const string AddedAnswer = "The SharePoint user was added.";
        private const string DuplicateAnswer = "The user is a user of the site already.";
        private const string DeletedAnswer = "The SharePoint user was deleted.";
        private const string UpdatedAnswer = "The SharePoint user was updated.";

        /// <summary>
        /// The answer's JSON object, or null when it has none (an empty or plain-text answer).
        /// </summary>
        private static JObject Answer(HttpResponseMessage response)
        {
            var body = response.Content == null ? null : response.Content.ReadAsStringAsync().Result;
            return string.IsNullOrWhiteSpace(body) || !body.TrimStart().StartsWith("{") ? null : JObject.Parse(body);
        }

        /// <summary>
        /// Done when the back end answers with the message it gives when done; else its message is
        /// the refusal's reason.
        /// </summary>
        private static StatusModel Status(HttpResponseMessage response, string doneAnswer)
        {
            using (response)
            {
                var message = response.IsSuccessStatusCode ? (string)Answer(response)?["Message"] : null;
                var done = message == doneAnswer;
                return new StatusModel { IsSuccess = done, ErrorCode = done ? null : response.StatusCode.ToString(), ErrorDesc = done ? null : message };
            }
        }

        #endregion
    }
}
