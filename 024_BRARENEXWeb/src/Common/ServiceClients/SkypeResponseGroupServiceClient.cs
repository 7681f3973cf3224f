/*
 * Wraps the back end's Skype response group routes, for listing, adding, deleting, reading and
 * updating groups. Most methods pass a route, and a model where one is needed, to the base class's
 * GetResponse or SendStatus, then read the answer with GetResultModel. Two methods build their
 * answers by hand from raw JSON. GetOrganizationSkypeServers chains two reads: the organization
 * first, then its Skype server role. GetVoiceEnabledUsers turns a page of Skype users into the
 * recipients a group can hold. The class declares no fields, so its methods have no required call
 * order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using BRARENEX.Web.Constants;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.ServerRoles;
using BRARENEX.Web.Models.Skype;
using Newtonsoft.Json.Linq;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class SkypeResponseGroupServiceClient : ServiceClientBase
    {
        #region Skype Response Group

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeGroupListModel GetAllResponseGroup(SkypeGroupSearchModel orgSearch)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeResponseGroups.GetAll, orgSearch);

            return GetResultModel<SkypeGroupListModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeGroupModel AddResponseGroup(SkypeGroupModel orgData)
        {
            return SendStatus<SkypeGroupModel>(ApiRoutes.SkypeResponseGroups.Add, orgData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteResponseGroup(int groupId)
        {
            return SendStatus<StatusModel>(ApiRoutes.SkypeResponseGroups.Delete(groupId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeGroupDetailServiceModel GetResponseGroupDetail(int groupId)
        {
            // The detail and properties routes take the group id as a string, which is why the int
            // is converted here.
            HttpResponseMessage response =
                GetResponse(ApiRoutes.SkypeResponseGroups.GetResponseGroupDetail(groupId.ToString()));
            return GetResultModel<SkypeGroupDetailServiceModel>(response);
        }

        /// <summary>
        /// Get Response Group Properties
        /// </summary>
        /// <param name="groupId">Response group Unique Id</param>
        /// <returns> SkypeGroupModel </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeGroupModel GetResponseGroupProperties(int groupId)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeResponseGroups.SkypeResponseGroupProperties(groupId.ToString()));
            return GetResultModel<SkypeGroupModel>(response);

        }

        /// <summary>
        /// Update Response Group Service Client Call
        /// </summary>
        /// <param name="model">SkypeGroupModel Model</param>
        /// <returns>Status : 0 = Failure , 1 =true</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateResponseGroup(SkypeGroupModel model)
        {

            return SendStatus<StatusModel>(ApiRoutes.SkypeResponseGroups.UpdateResponseGroup, model);

        }

        /// <summary>
        /// The Skype for Business server of the organization's Skype role, as the back end takes it with a response group
        /// (its address and administrator); none when the organization or its role is not found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<SkypeGroupServerModel> GetOrganizationSkypeServers(int organizationId)
        {
            // The organization is read as a loose JObject, since only its ServerRoleId is needed
            // from it.
            var organization = GetResultModel<JObject>(GetResponse(ApiRoutes.SkypeResponseGroups.Organization(organizationId)));
            // A missing organization, or a missing or null ServerRoleId, gives 0, and 0 skips the
            // role request. Example: an answer with ServerRoleId 7 fetches role 7, while an answer
            // without that field gives 0 and an empty list.
            var serverRoleId = organization == null ? 0 : (int?)organization["ServerRoleId"] ?? 0;
            // The second request is made only for a positive role id. The role supplies the
            // address, host name and administrator login that the server model carries.
            var role = serverRoleId > 0 ? GetResultModel<SkypeServerRole>(GetResponse(ApiRoutes.SkypeResponseGroups.SkypeRole(serverRoleId))) : null;
            // The list holds at most one server, built from the single role. It is tagged with the
            // organization id that was asked for, not one taken from the answer.
            return role == null ? new List<SkypeGroupServerModel>() : new List<SkypeGroupServerModel>
            {
                new SkypeGroupServerModel { Ip = role.ServerIp, ServerName = role.HostName, Username = role.AdministratorLogin, Password = role.AdministratorPassword, OrganizationId = organizationId }
            };
        }

        /// <summary>
        /// The organization's Skype users with enterprise voice, as recipients a response group can hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PageResultModel<UserMailboxRecipientsServiceModel> GetVoiceEnabledUsers(UserMailboxRecipientsServiceModel searchModel)
        {
            // Asks the shared Skype users route for one page of the organization's users with
            // EnterpriseVoiceEnabled as a filter. The recipient model's Page is sent as
            // CurrentPage.
            var users = GetResultModel<JObject>(GetResponse(ApiRoutes.SkypeUsers.GetAll, new { searchModel.OrganizationId, EnterpriseVoiceEnabled = true, CurrentPage = searchModel.Page, searchModel.PageSize }));
            // The voice flag is checked again on each returned user, so only users whose flag is
            // true are kept. An answer with no result array gives an empty list.
            var voiceUsers = (users?["result"] as JArray ?? new JArray()).Where(u => (bool?)u["EnterpriseVoiceEnabled"] == true).ToList();
            // Each kept user becomes a recipient whose EmailAddress holds the user's SIP address.
            searchModel.ExchangeRecipients = voiceUsers.Select(u => new RecipientModel { DisplayName = (string)u["DisplayName"], EmailAddress = (string)u["SIPAddress"] }).ToList();
            // The total is the back end's totalCount when present, otherwise the number of voice
            // users kept from this page. Example: 5 users returned, 3 of them voice-enabled, with
            // no totalCount, gives 3.
            searchModel.TotalRecords = (int?)users?["totalCount"] ?? voiceUsers.Count;
            // The caller's search model, now filled with recipients and a total, is returned as
            // the page result, so the caller's own object is changed as well.
            return new PageResultModel<UserMailboxRecipientsServiceModel> { PageResult = searchModel };
        }

        #endregion Skype Response Group

    }
}
