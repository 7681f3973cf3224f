using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using BRARENEX.Web.Common.WsClients;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client of the back end's distribution list routes (exchange/distribution-lists): an Exchange
    /// organization's lists and their members. An answer's success is its HTTP status; a refusal carries the
    /// back end's reason in ErrorDesc.
    /// </summary>
    public class ExchangeDistributionListServiceClient : ServiceClientBase
    {
        #region Constructor

        public ExchangeDistributionListServiceClient()
            : base(WsConfigHelper.MailboxPath, BRARENEX.Common.ServiceClient.ApiServices.CP)
        {
        }

        #endregion

        #region Lists

        public ExchangeDistributionListsModel ListDistributionLists(ExchangeDistributionListSearchModel search)
        {
            var route = string.Format("{0}?OrganizationId={1}&CurrentPage={2}&PageSize={3}&SortBy={4}&SortOrder={5}&SearchFilter={6}&SearchFilterAttribute=name",
                Route(), search.OrganizationId, search.CurrentPage, search.PageSize, search.SortBy, search.SortOrder, WebUtility.UrlEncode(search.Searchvalue ?? string.Empty));
            var lists = Answered<ExchangeDistributionListsModel>(GetResponse<JToken>(route));
            lists.DistributionList = lists.DistributionList ?? new List<ExchangeDistributionListModel>();
            lists.OrganizationId = search.OrganizationId;
            return lists;
        }

        public ExchangeDistributionListModel GetDistributionList(int listId)
        {
            return Answered<ExchangeDistributionListModel>(GetResponse<JToken>(Route(listId)));
        }

        public ExchangeDistributionListModel AddDistributionList(ExchangeDistributionListModel list)
        {
            var added = Answered<ExchangeDistributionListModel>(PostResponse<JToken>(Route(), new
            {
                list.OrganizationId,
                list.DisplayName,
                list.EmailAddress,
                list.SubOU,
                list.IsDistribution,
                list.IsAllSenderAuthenticated,
                list.ServerRoleId,
                ListType = list.Type
            }));
            added.OrganizationId = list.OrganizationId;
            return added;
        }

        public StatusModel DeleteDistributionList(int listId)
        {
            return Answered<StatusModel>(DeleteResponse<JToken>(Route(listId)));
        }

        #endregion

        #region Members

        public IList<ExchangeRecipientModel> GetMembers(int listId)
        {
            var members = Answered<ExchangeDistributionListMemberModel>(GetResponse<JToken>(Route(listId, "members")));
            return members.ExchangeRecipients ?? new List<ExchangeRecipientModel>();
        }

        /// <summary>
        /// Makes the list's members the recipients wanted (by their records): adds those it hasn't, removes
        /// those it has that aren't wanted.
        /// </summary>
        public StatusModel UpdateMembers(int listId, IEnumerable<ExchangeRecipientModel> wantedRecipients)
        {
            var wanted = wantedRecipients.ToList();
            var kept = GetMembers(listId).Select(m => m.DistributionListMemberId).ToList();
            var status = new StatusModel { IsSuccess = true };
            var added = wanted.Where(r => !kept.Contains(r.DistributionListMemberId)).Select(r => new { r.DistributionListMemberId, r.EmailAddress }).ToList();
            if (added.Any())
            {
                status = Answered<StatusModel>(PutResponse<JToken>(Route(listId, "members"), new { ExchangeDistributionListId = listId, ExchangeRecipients = added }));
            }

            foreach (var removed in kept.Except(wanted.Select(r => r.DistributionListMemberId)))
            {
                if (!status.IsSuccess)
                {
                    break;
                }
                status = Answered<StatusModel>(DeleteResponse<JToken>(Route(listId, "members"), new { ListId = listId, RecipientResourceId = removed }));
            }

            return status;
        }

        /// <summary>
        /// The addresses of the list's administrators, as its Exchange server names them.
        /// </summary>
        public IList<string> GetAdministrators(int listId)
        {
            var admins = Answered<ExchangeDistributionListMemberModel>(GetResponse<JToken>(Route(listId, "administrator")));
            return (admins.ExchangeRecipients ?? new List<ExchangeRecipientModel>()).Select(a => a.EmailAddress).ToList();
        }

        /// <summary>
        /// Makes the list's administrators the recipients wanted among those offered (by their records): adds
        /// those it hasn't, removes those offered it has that aren't wanted.
        /// </summary>
        public StatusModel UpdateAdministrators(int listId, IList<ExchangeRecipientModel> offered)
        {
            var held = GetAdministrators(listId);
            var status = new StatusModel { IsSuccess = true };
            var added = offered.Where(r => r.IsSelected && !held.Contains(r.EmailAddress, StringComparer.OrdinalIgnoreCase)).Select(r => new { r.DistributionListMemberId, r.EmailAddress }).ToList();
            var removed = offered.Where(r => !r.IsSelected && held.Contains(r.EmailAddress, StringComparer.OrdinalIgnoreCase)).Select(r => new { r.DistributionListMemberId, r.EmailAddress }).ToList();
            if (added.Any())
            {
                status = Answered<StatusModel>(PutResponse<JToken>(Route(listId, "administrator"), new { ExchangeDistributionListId = listId, ExchangeRecipients = added }));
            }

            if (status.IsSuccess && removed.Any())
            {
                status = Answered<StatusModel>(DeleteResponse<JToken>(Route(listId, "administrator"), new { ExchangeDistributionListId = listId, ExchangeRecipients = removed }));
            }

            return status;
        }

        #endregion

        #region Addresses and senders

        public ExchangeDistributionListEmailAddressesModel GetEmailAddresses(int listId)
        {
            var addresses = Answered<ExchangeDistributionListEmailAddressesModel>(GetResponse<JToken>(Route(listId, "email-addresses")));
            addresses.ExchangeDistributionListId = listId;
            addresses.EmailAddresses = addresses.EmailAddresses ?? new List<ExchangeDistributionListEmailAddressModel>();
            return addresses;
        }

        public StatusModel AddEmailAddress(int listId, string address)
        {
            return Answered<StatusModel>(PostResponse<JToken>(Route(listId, "email-addresses"), new { EmailAddress = address }));
        }

        public StatusModel DeleteEmailAddress(int listId, string address)
        {
            return Answered<StatusModel>(DeleteResponse<JToken>(Route(listId, "email-addresses") + "?EmailAddress=" + WebUtility.UrlEncode(address ?? string.Empty)));
        }

        public StatusModel SetPrimaryEmailAddress(int listId, string address)
        {
            return Answered<StatusModel>(PutResponse<JToken>(Route(listId, "email-addresses"), new { EmailAddress = address }));
        }

        /// <summary>
        /// The addresses the list holds of a kind of senders (accepted-senders, rejected-senders, send-on-behalf).
        /// </summary>
        public IList<string> GetSenders(int listId, string kind)
        {
            var held = GetResponse<JToken>(Route(listId, kind)).GenericResult as JObject;
            return held?["RecipientList"]?.ToObject<List<string>>() ?? new List<string>();
        }

        /// <summary>
        /// Makes the list's senders of a kind the addresses wanted: adds those it hasn't, removes those it has
        /// that aren't wanted.
        /// </summary>
        public StatusModel UpdateSenders(int listId, string kind, IEnumerable<string> wantedAddresses)
        {
            var wanted = (wantedAddresses ?? new string[0]).Where(a => !string.IsNullOrWhiteSpace(a)).Select(a => a.Trim()).ToList();
            var held = GetSenders(listId, kind);
            var status = new StatusModel { IsSuccess = true };
            var added = wanted.Except(held).ToList();
            var removed = held.Except(wanted).ToList();
            if (added.Any())
            {
                status = Answered<StatusModel>(PutResponse<JToken>(Route(listId, kind), new { RecipientList = added }));
            }

            if (status.IsSuccess && removed.Any())
            {
                status = Answered<StatusModel>(DeleteResponse<JToken>(Route(listId, kind), new { RecipientList = removed }));
            }

            return status;
        }

        public ExchangeDistributionListAdvancePropertiesModel GetProperties(int listId)
        {
            var properties = Answered<ExchangeDistributionListAdvancePropertiesModel>(GetResponse<JToken>(Route(listId, "properties")));
            properties.ExchangeDistributionListId = listId;
            return properties;
        }

        /// <summary>
        /// Saves the list's visibility in the address lists, its sender authentication and its incoming size limit (KB).
        /// </summary>
        public StatusModel UpdateProperties(ExchangeDistributionListAdvancePropertiesModel properties)
        {
            return Answered<StatusModel>(PutResponse<JToken>(Route(properties.ExchangeDistributionListId, "properties"), new
            {
                properties.IsHideFromList,
                properties.IsAllSenderAuthenticated,
                MaxReceiveSize = new { SizeKB = properties.InComingMessageSizeLimit }
            }));
        }

        #endregion

        #region Helpers

        private string Route(params object[] parts)
        {
            return string.Join("/", new object[] { RoutePrefix, "distribution-lists" }.Concat(parts));
        }

        /// <summary>
        /// The answer read as T, its success its HTTP status; a refusal's reason (the back end's message or
        /// messages) in ErrorDesc.
        /// </summary>
        private static T Answered<T>(ServiceResponse<JToken> response) where T : StatusModel, new()
        {
            var success = (int)response.StatusCode >= 200 && (int)response.StatusCode < 300;
            var body = response.GenericResult;
            T result;
            if (success)
            {
                result = body is JObject ? body.ToObject<T>() : new T();
            }
            else
            {
                result = new T { ErrorDesc = Reason(body) ?? response.StatusCode.ToString() };
            }

            result.IsSuccess = success;
            return result;
        }

        private static string Reason(JToken body)
        {
            if (body == null)
            {
                return null;
            }

            if (body.Type == JTokenType.String)
            {
                return (string)body;
            }

            var messages = body["Messages"] as JArray;
            if (messages != null && messages.Count > 0)
            {
                return string.Join(" ", messages.Select(m => (string)m));
            }

            var errors = body["Errors"] as JArray;
            if (errors != null && errors.Count > 0)
            {
                return string.Join(" ", errors.Select(e => (string)e));
            }

            return (string)body["Message"];
        }

        #endregion
    }
}
