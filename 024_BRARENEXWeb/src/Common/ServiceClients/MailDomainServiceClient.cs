#region NameSpaces

using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Models.MailDomain;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Resources.Controllers;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;
using Verb = System.Net.Http.HttpMethod;

#endregion

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The mail domains, mailboxes, aliases and mailing lists of the web layer; each call goes to
    /// the back end's mail-domains routes.
    /// </summary>
    public class MailDomainServiceClient : ServiceClientBase
    {
        #region Mail domains

        /// <summary>
        /// One page of the mail domains the search names (sent as the query).
        /// </summary>
        public MailDomainsModel ListMailDomains(MailDomainSearchModel model)
        {
            return HttpRequestHelper<MailDomainsModel, MailDomainSearchModel>.Instance.Urlsetting(Route(MailDomainController.MailDomains), model)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public MailDomainModel GetMailDomainDetails(int mailDomainId)
        {
            return HttpRequestHelper<MailDomainModel, object>.Instance.Urlsetting(Route(MailDomainController.MailDomain).AddParameter("mailDomainId", mailDomainId))
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Adds the mail domain on the mail role's server.
        /// </summary>
        public MailDomainModel SetMailDomain(MailDomainModel model)
        {
            return SendStatus<MailDomainModel>(Verb.Post, Route(MailDomainController.MailDomains), model);
        }

        public StatusModel DeleteMailDomain(int mailDomainId)
        {
            return SendStatus<StatusModel>(Verb.Delete, Route(MailDomainController.MailDomain).AddParameter("mailDomainId", mailDomainId));
        }

        /// <summary>
        /// The mail domains the server's mail role holds that the panel does not.
        /// </summary>
        public IList<SystemMailDomainModel> ListSystemMailDomains(int serverId)
        {
            var list = HttpRequestHelper<SystemMailDomainListModel, object>.Instance.Urlsetting(Route(MailDomainController.SystemMailDomains).AddParameter("serverId", serverId))
                                   .HttpMethod(HttpMethod.Get).Run();
            return list == null || list.MailDomains == null ? new List<SystemMailDomainModel>() : list.MailDomains;
        }

        public MailDomainModel ImportMailDomain(ImportMailDomainModel model)
        {
            return SendStatus<MailDomainModel>(Verb.Post, Route(MailDomainController.ImportMailDomain), model);
        }

        /// <summary>
        /// Gives the mail domain and its mailboxes to the owner named.
        /// </summary>
        public MailDomainModel TransferMailDomain(TransferMailDomainModel model)
        {
            return SendStatus<MailDomainModel>(Verb.Put, Route(MailDomainController.TransferMailDomain).AddParameter("mailDomainId", model.MailDomainId), model);
        }

        /// <summary>
        /// How many mail domains the caller sees.
        /// </summary>
        public int GetMailDomainCount()
        {
            return ListUserMailDomailCount(0);
        }

        /// <summary>
        /// How many mail domains the user holds (all that the caller sees for 0).
        /// </summary>
        public int ListUserMailDomailCount(int userId)
        {
            var domains = ListMailDomains(new MailDomainSearchModel { UserId = userId, PageSize = 1 });
            return domains == null ? 0 : domains.TotalRecords;
        }

        #endregion

        #region Mailboxes

        public MailBoxesModel ListMailBoxes(MailBoxSearchModel model)
        {
            return HttpRequestHelper<MailBoxesModel, MailBoxSearchModel>.Instance.Urlsetting(Route(MailDomainController.MailBoxes).AddParameter("mailDomainId", model.MailDomainId), model)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public MailBoxModel GetMailBoxDetails(int mailDomainId, int mailBoxId)
        {
            return HttpRequestHelper<MailBoxModel, object>.Instance.Urlsetting(Route(MailDomainController.MailBox).AddParameter("mailDomainId", mailDomainId).AddParameter("mailBoxId", mailBoxId))
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public MailBoxModel SetMailBox(MailBoxModel model)
        {
            return SendStatus<MailBoxModel>(Verb.Post, Route(MailDomainController.MailBoxes).AddParameter("mailDomainId", model.MailDomainId), model);
        }

        public MailBoxModel UpdateMailBox(UpdateMailBoxModel model)
        {
            return SendStatus<MailBoxModel>(Verb.Put, Route(MailDomainController.MailBox).AddParameter("mailDomainId", model.MailDomainId).AddParameter("mailBoxId", model.MailBoxId), model);
        }

        public StatusModel DeleteMailBox(int mailDomainId, int mailBoxId)
        {
            return SendStatus<StatusModel>(Verb.Delete, Route(MailDomainController.MailBox).AddParameter("mailDomainId", mailDomainId).AddParameter("mailBoxId", mailBoxId));
        }

        #endregion

        #region Aliases

        public MailboxAliasesModel ListEmailAddresses(MailboxAliasSearchModel model)
        {
            return HttpRequestHelper<MailboxAliasesModel, object>.Instance.Urlsetting(Route(MailDomainController.EmailAliases).AddParameter("mailDomainId", model.MailDomainId).AddParameter("mailBoxId", model.MailBoxId))
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel SetEmailAddress(MailboxAliasModel model)
        {
            return SendStatus<StatusModel>(Verb.Post, Route(MailDomainController.EmailAliases).AddParameter("mailDomainId", model.MailDomainId).AddParameter("mailBoxId", model.MailBoxId), model);
        }

        public StatusModel DeleteMailboxAlias(int mailDomainId, int mailBoxId, string emailAddress)
        {
            return SendStatus<StatusModel>(Verb.Delete, Route(MailDomainController.EmailAlias).AddParameter("mailDomainId", mailDomainId).AddParameter("mailBoxId", mailBoxId).AddParameter("emailAddress", emailAddress));
        }

        #endregion

        #region Mailing lists

        public DistributionListsModel ListDistributionList(DistributionListSearchModel model)
        {
            return HttpRequestHelper<DistributionListsModel, object>.Instance.Urlsetting(Route(MailDomainController.DistributionLists).AddParameter("mailDomainId", model.MailDomainId))
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The list with its members.
        /// </summary>
        public DistributionListModel GetDistributionListDetails(int mailDomainId, string listName)
        {
            var members = HttpRequestHelper<DistributionListMembersModel, object>.Instance.Urlsetting(Route(MailDomainController.DistributionList).AddParameter("mailDomainId", mailDomainId).AddParameter("listName", listName))
                                   .HttpMethod(HttpMethod.Get).Run();
            var list = members == null || members.ListMembers == null ? new List<string>() : members.ListMembers.ToList();
            return new DistributionListModel { MailDomainId = mailDomainId, DistributionListName = listName, MembersList = list, Members = string.Join(", ", list) };
        }

        public DistributionListModel SetDistributionList(DistributionListModel model)
        {
            return SendStatus<DistributionListModel>(Verb.Post, Route(MailDomainController.DistributionLists).AddParameter("mailDomainId", model.MailDomainId), model);
        }

        public StatusModel UpdateDistributionList(DistributionListModel model)
        {
            return SendStatus<StatusModel>(Verb.Put, Route(MailDomainController.DistributionList).AddParameter("mailDomainId", model.MailDomainId).AddParameter("listName", model.DistributionListName), model);
        }

        public StatusModel DeleteDistributionList(int mailDomainId, string listName)
        {
            return SendStatus<StatusModel>(Verb.Delete, Route(MailDomainController.DistributionList).AddParameter("mailDomainId", mailDomainId).AddParameter("listName", listName));
        }

        #endregion

        private static HcUriBuilder Route(string route)
        {
            return new HcUriBuilder(WebConfig.ServiceRootUrl, route);
        }
    }
}
