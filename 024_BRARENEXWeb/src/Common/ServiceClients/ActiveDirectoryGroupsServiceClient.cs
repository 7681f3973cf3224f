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
    using BRARENEX.Web.Models.ActiveDirectory;
    using BRARENEX.Web.Models.Shared;
    using BRARENEX.Web.Resources.Controllers;

    /// <summary>
    /// Each method builds a URL on the groups service base address and forwards one call; results
    /// come back as returned by the request helper.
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
            var result = HttpRequestHelper<ActiveDirectoryGroupModel, ActiveDirectoryGroupModel>.Instance.Urlsetting(url, orgData)
                                         .HttpMethod(HttpMethod.Post).Run();
            return result;
        }

        /// <summary>
        /// The parameter is named userId but is sent as the group identifier; the service reads it
        /// under the key "userId".
        /// </summary>
        public StatusModel DeleteActiveDirectoryGroup(int userId)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryGroupsController.DeleteActiveDirectoryGroupById);
            // Passed as an anonymous object through Urlsetting rather than AddParameter, so how it
            // reaches the DELETE request depends on the helper.
            var result = HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url, new { userId })
                                         .HttpMethod(HttpMethod.Delete).Run();
            return result;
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
            var result = HttpRequestHelper<StatusModel, ActiveDirectoryGeneralProfileModel>.Instance.Urlsetting(url, model)
                                     .HttpMethod(HttpMethod.Put).Run();
            return result;
        }

        public StatusModel EnableDisableGroup(ActiveDirectoryUserStatusModel inputModel)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryGroupsController.EnableDisableGroup);
            var result = HttpRequestHelper<StatusModel, ActiveDirectoryUserStatusModel>.Instance.Urlsetting(url, inputModel)
                                     .HttpMethod(HttpMethod.Put).Run();
            return result;
        }

        /// <summary>
        /// groupId is not sent; the service must identify the group from the model itself.
        /// </summary>
        public StatusModel UpdateGroupMembers(int groupId, GroupMembersModel model)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryGroupsController.UpdateGroupMembers);
            url.AddParameter("groupId", groupId);
            var result = HttpRequestHelper<StatusModel, GroupMembersModel>.Instance.Urlsetting(url, model)
                                     .HttpMethod(HttpMethod.Put).Run();
            return result;
        }

        /// <summary>
        /// As with members, groupId is not used; only the model is posted.
        /// </summary>
        public StatusModel UpdateGroupAdmin(int groupId, GroupAdminModel model)
        {
            var url = new HcUriBuilder(_microServiceAPI, ActiveDirectoryGroupsController.UpdateGroupAdmin);
            url.AddParameter("groupId", groupId);
            var result = HttpRequestHelper<StatusModel, GroupAdminModel>.Instance.Urlsetting(url, model)
                                     .HttpMethod(HttpMethod.Put).Run();
            return result;
        }
    }
}
