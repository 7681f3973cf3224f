namespace BRARENEX.Web.Common.ServiceClients
{
    using System.Web;

    using BRARENEX.Common;
    using BRARENEX.Common.Configurations;
    using BRARENEX.Common.Constants;
    using BRARENEX.Common.Helpers;
    using BRARENEX.Common.HttpRequest.Method;
    using BRARENEX.Common.HttpRequest.Uri;
    using BRARENEX.Common.Logging;
    using BRARENEX.Web.Common.Helpers;
    using BRARENEX.Web.Common.FilterModels;
    using BRARENEX.Web.Models.ActiveDirectory;
    using BRARENEX.Web.Models.Exchange;
    using BRARENEX.Web.Models.Shared;
    using BRARENEX.Web.Resources.Controllers;

    /// <summary>
    /// Each method builds a URL on the groups service base address and forwards one call; reads come
    /// back as returned by the request helper, changes with their outcome from the answer's status.
    /// </summary>
    public class ActiveDirectoryGroupsServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Read once per instance from configuration, so a changed setting is seen only by new
        /// clients.
        /// </summary>
        private readonly string _microServiceAPI = WebConfig.ActiveDirectoryGroupsMicroServiceAPIURI;

        public ActiveDirectoryGroupsModel GetAllActiveDirectoryGroups(ActiveDirectoryObjectSearchModel orgSearch)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryGroupsController.GetAllActictiveDirectoryGroups);
            // The search model is sent as the query of a GET.
            var result = HttpRequestHelper<ActiveDirectoryGroupsModel, ActiveDirectoryObjectSearchModel>.Instance.Urlsetting(url, orgSearch)
                                        .HttpMethod(HttpMethod.Get).Run();
            return result;
        }

        public ActiveDirectoryGroupModel AddActiveDirectoryGroup(ActiveDirectoryGroupModel orgData)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryGroupsController.AddActiveDirectoryGroup);
            // the back end sends no success flag on a refusal: the outcome is the answer's status
            return SendStatus<ActiveDirectoryGroupModel>(System.Net.Http.HttpMethod.Post, url, orgData);
        }

        /// <summary>
        /// The parameter is named userId but is sent as the group identifier; the service reads it
        /// under the key "userId".
        /// </summary>
        public StatusModel DeleteActiveDirectoryGroup(int userId)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryGroupsController.DeleteActiveDirectoryGroupById);
            url.AddParameter("userId", userId);
            // the back end sends no success flag: the outcome is the answer's status
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url);
        }

        public ActiveDirectoryGroupModel GetActiveDirectoryGroupDetail(int groupId)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryGroupsController.GetActiveDirectoryGroupDetails);
            // The query key "groupId" must match what the service expects.
            url.AddParameter("groupId", groupId);
            var result = HttpRequestHelper<ActiveDirectoryGroupModel, object>.Instance.Urlsetting(url)
                                     .HttpMethod(HttpMethod.Get).Run();
            return result;
        }

        public ActiveDirectoryGeneralProfileModel GetUserGeneralProfile(int userId)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryGroupsController.GetUserGeneralProfile);
            url.AddParameter("userId", userId);
            // "Group" tells the shared profile endpoint which kind of directory object userId
            // refers to; the contacts client sends "Contact".
            url.AddParameter("type", "Group");
            var result = HttpRequestHelper<ActiveDirectoryGeneralProfileModel, object>.Instance.Urlsetting(url)
                                     .HttpMethod(HttpMethod.Get).Run();
            return result;
        }

        public StatusModel UpdateGeneralProfile(ActiveDirectoryGeneralProfileModel model)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryGroupsController.UpdateGeneralProfile);
            url.AddParameter("userId", model.UserId);
            // the back end reads the fields as the request's GeneralProfile
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, new { model.UserId, GeneralProfile = model });
        }

        public StatusModel EnableDisableGroup(ActiveDirectoryUserStatusModel inputModel)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryGroupsController.EnableDisableGroup);
            var result = HttpRequestHelper<StatusModel, ActiveDirectoryUserStatusModel>.Instance.Urlsetting(url, inputModel)
                                     .HttpMethod(HttpMethod.Put).Run();
            return result;
        }

        /// <summary>
        /// The group is the route's groupId; the model gives its members.
        /// </summary>
        public StatusModel UpdateGroupMembers(int groupId, GroupMembersModel model)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryGroupsController.UpdateGroupMembers);
            url.AddParameter("groupId", groupId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, model);
        }

        /// <summary>
        /// The group is the route's groupId; the model gives who manages it.
        /// </summary>
        public StatusModel UpdateGroupAdmin(int groupId, GroupAdminModel model)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryGroupsController.UpdateGroupAdmin);
            url.AddParameter("groupId", groupId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, model);
        }

        #region The groups pages' calls

        /// <summary>
        /// The group shown on its dashboard. The signed-in user (userId) is known to the back end by
        /// the request's token, as for every call of this client.
        /// </summary>
        public ActiveDirectoryGroupModel GetActiveDirectoryGroupDashboardModel(int userId, int groupId)
        {
            return GetActiveDirectoryGroupDetail(groupId);
        }

        public ActiveDirectoryGroupModel GetActiveDirectoryGroup(int userId, int groupId)
        {
            return GetActiveDirectoryGroupDetail(groupId);
        }

        /// <summary>
        /// One page of the organization's groups (of the sub-OU, when one is named).
        /// </summary>
        public ActiveDirectoryGroupsModel GetActiveDirectoryGroups(int userId, int organizationId, int pageNum, string subOuName, int pageSize, string orderBy, string sortDirection)
        {
            return GetAllActiveDirectoryGroups(new ActiveDirectoryObjectSearchModel
            {
                OrganizationId = organizationId, CurrentPage = pageNum, SubOuName = subOuName, PageSize = pageSize, SortBy = orderBy, SortOrder = sortDirection
            });
        }

        public CommonResponseModel AddActiveDirectoryGroup(int userId, ActiveDirectoryGroupModel model)
        {
            return CommonResponseModel.From(AddActiveDirectoryGroup(model));
        }

        public CommonResponseModel UpdateGeneralProfile(int userId, ActiveDirectoryGeneralProfileModel model)
        {
            return CommonResponseModel.From(UpdateGeneralProfile(model));
        }

        public CommonResponseModel Delete(int userId, int id)
        {
            return CommonResponseModel.From(DeleteActiveDirectoryGroup(id));
        }

        /// <summary>
        /// The group's members become the addresses of the model's RecipientsAddresses.
        /// </summary>
        public CommonResponseModel UpdateGroupMembers(int userId, ActiveDirectoryGroupModel model)
        {
            return CommonResponseModel.From(UpdateGroupMembers(model.ActiveDirectoryObjectId, new GroupMembersModel { RecipientsAddresses = model.RecipientsAddresses, SubOuName = model.SubOuName }));
        }

        /// <summary>
        /// The group comes to be managed by the model's ManagedBy.
        /// </summary>
        public CommonResponseModel UpdateGroupAdmin(int userId, ActiveDirectoryGroupModel model)
        {
            return CommonResponseModel.From(UpdateGroupAdmin(model.ActiveDirectoryObjectId, new GroupAdminModel { ManagedBy = model.ManagedBy, SubOuName = model.SubOuName }));
        }

        /// <summary>
        /// The users of the group's organization, to choose who manages the group.
        /// </summary>
        public UserMailboxRecipientsModel GetActiveDirectoryGroupAdmins(int userId, int groupId, string subOuName, string orderBy, string sortDirection, ActiveDirectoryFilterModel filter)
        {
            return GetOrganizationUsers(groupId);
        }

        /// <summary>
        /// The users of the group's organization, to choose the group's members.
        /// </summary>
        public UserMailboxRecipientsModel GetActiveDirectoryGroupMembers(int userId, int groupId, string subOuName, string orderBy, string sortDirection, ActiveDirectoryFilterModel filter)
        {
            return GetOrganizationUsers(groupId);
        }

        /// <summary>
        /// The Active Directory users of the group's organization, as recipients; none for a group
        /// the back end doesn't know.
        /// </summary>
        private UserMailboxRecipientsModel GetOrganizationUsers(int groupId)
        {
            var group = GetActiveDirectoryGroupDetail(groupId);
            if (group == null || group.OrganizationId == 0)
            {
                return new UserMailboxRecipientsModel { ExchangeRecipients = new System.Collections.Generic.List<RecipientModel>() };
            }
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryGroupsController.GetOrganizationADUsers);
            url.AddParameter("organizationId", group.OrganizationId);
            url.AddParameter("ListType", "adusers");
            var result = HttpRequestHelper<UserMailboxRecipientsModel, object>.Instance.Urlsetting(url)
                                     .HttpMethod(HttpMethod.Get).Run() ?? new UserMailboxRecipientsModel();
            result.Id = groupId;
            result.OrganizationId = group.OrganizationId;
            result.ExchangeRecipients = result.ExchangeRecipients ?? new System.Collections.Generic.List<RecipientModel>();
            return result;
        }

        #endregion
    }
}
