using System.Web;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Common.Constants;
using BRARENEX.Common.ServiceClient;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using System.Net.Http;
using Newtonsoft.Json;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json.Linq;
using BRARENEX.Web.Models.Organizations;
using System.Security.Cryptography;
using System.Net.Http.Headers;
using BRARENEX.Web.Resources.Controllers;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client for the resource and archive mailbox operations of the portal, grouped into regions
    /// for mailboxes, archive mailboxes, general properties and booking policies. The back end has
    /// no route listing archive mailboxes, so GetAllArchiveMailboxes returns null.
    /// </summary>
    public class ExchangeResourceMailboxServiceClient : ServiceClientBase
    {

        #region Constructor
        /// <summary>
        /// The route prefix defaults to "exchange" and is handed to the base class together with
        /// ApiServices.CP, so every instance targets the CP service unless a caller passes a
        /// different prefix.
        /// </summary>
        public ExchangeResourceMailboxServiceClient(string routePrefix = "exchange"): base(routePrefix, ApiServices.CP)
        {
        }
        #endregion

        #region Exchange Resource Mailbox

        public ExchangeResourceMailboxesModel GetAllResourceMailboxes(ExchangeResourceMailboxSearchModel searchDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.GetAllResourceMailboxes);
            return HttpRequestHelper<ExchangeResourceMailboxesModel, ExchangeResourceMailboxSearchModel>.Instance.Urlsetting(url, searchDetail)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public ExchangeResourceMailboxModel AddResourceMailbox(ExchangeResourceMailboxModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.AddResourceMailbox);
            return HttpRequestHelper<ExchangeResourceMailboxModel, ExchangeResourceMailboxModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public StatusModel DeleteResourceMailbox(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.DeleteResourceMailbox);
            url.AddParameter("exgMailboxId", mailboxId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public StatusModel UpdateResourceMailbox(ExchangeResourceMailboxModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.UpdateResourceMailbox);
            url.AddParameter("exgMailboxId", mailboxDetail.MailboxId);
            return HttpRequestHelper<StatusModel, ExchangeResourceMailboxModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }


        public ExchangeResourceMailboxModel GetResourceMailboxDetail(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.GetResourceMailboxDetail);
            url.AddParameter("exgMailboxId", mailboxId);
            return HttpRequestHelper<ExchangeResourceMailboxModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The mailbox's dashboard: its details and its statistics; null when the back end knows no such mailbox.
        /// </summary>
        public ExchangeResourceMailboxDashboardModel GetExchangeResourceMailboxDashboardCounter(int mailboxId)
        {
            var details = GetResourceMailboxDetail(mailboxId);
            if (details == null || details.MailboxId == 0)
            {
                return null;
            }

            return new ExchangeResourceMailboxDashboardModel { MailboxId = mailboxId, MailboxDetails = details, MailboxStats = GetResourceMailboxStats(mailboxId) };
        }

        #endregion

        #region Exchange Archive Mailbox

        public ArchiveMailboxModel AddArchiveMailbox(ArchiveMailboxModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.AddArchiveMailbox);
            return HttpRequestHelper<ArchiveMailboxModel, ArchiveMailboxModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public ArchiveMailboxesModel GetAllArchiveMailboxes(ArchiveMailboxSearchModel searchDetail)
        {
            return null;
        }


        public StatusModel UpdateArchiveMailbox(ArchiveMailboxModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.UpdateArchiveMailbox);
            return HttpRequestHelper<StatusModel, ArchiveMailboxModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public StatusModel EnDisbaleArchiveMailbox(ArchiveMailboxModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.EnDisbaleArchiveMailbox);
            return HttpRequestHelper<StatusModel, ArchiveMailboxModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }


        #endregion

        #region Exchange Resource Mailbox General Properties


        public Web.Models.Exchange.UpdateUserMailboxGeneralPropertiesModel GetResourceMailboxGeneralPropertiesDetail(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.GeneralProperties);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<Web.Models.Exchange.UpdateUserMailboxGeneralPropertiesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public Web.Models.Exchange.UserMailboxAdvancedPropertiesModel GetResourceMailboxAdvancedPropertiesDetails(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.AdvancedProperties);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<Web.Models.Exchange.UserMailboxAdvancedPropertiesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }


        public StatusModel UpdateResourceMailboxGeneralProperties(UpdateUserMailboxGeneralPropertiesModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.GeneralProperties);
            return HttpRequestHelper<StatusModel, UpdateUserMailboxGeneralPropertiesModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public StatusModel UpdateResourceMailboxAdvancedProperties(UserMailboxAdvancedPropertiesModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.AdvancedProperties);
            return HttpRequestHelper<StatusModel, UserMailboxAdvancedPropertiesModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public UserMailboxEmailAddressesModel GetResourceMailboxEmailAddresses(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.EmailAddresses);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<UserMailboxEmailAddressesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel AddResourceMailboxEmailAddresses(UserMailboxEmailAddressModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.EmailAddresses);
            return HttpRequestHelper<StatusModel, UserMailboxEmailAddressModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public StatusModel DeleteResourceMailboxEmailAddresses(UserMailboxEmailAddressModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.EmailAddresses);
            return HttpRequestHelper<StatusModel, UserMailboxEmailAddressModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public StatusModel SetResourceMailboxPrimaryEmailAddresses(UserMailboxEmailAddressModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.EmailAddresses);
            return HttpRequestHelper<StatusModel, UserMailboxEmailAddressModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public Web.Models.Organizations.ExchangeRecipientsModel GetResourceMailboxSendOnBehalfUser(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.SendOnBehalf);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<Web.Models.Organizations.ExchangeRecipientsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel DeleteResourceMailboxSendOnBehalfUsers(Web.Models.Organizations.ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.SendOnBehalf);
            return HttpRequestHelper<StatusModel, Web.Models.Organizations.ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public StatusModel AddResourceMailboxSendOnBehalfUsers(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.SendOnBehalf);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }
        public StatusModel DeleteResourceMailboxAcceptedSenders(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.AcceptedSenders);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public StatusModel AddResourceMailboxAcceptedSenders(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.AcceptedSenders);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public ExchangeRecipientsModel GetResourceMailboxAcceptedSenders(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.AcceptedSenders);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeRecipientsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel DeleteResourceMailboxRejectedSenders(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.RejectedSenders);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public StatusModel AddResourceMailboxRejectedSenders(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.RejectedSenders);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public ExchangeRecipientsModel GetResourceMailboxRejectedSenders(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.RejectedSenders);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeRecipientsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public ExchangeRecipientsModel GetResourceMailboxSendAsPermission(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.SendAsPermissions);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeRecipientsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel DeleteResourceMailboxSendAsPermission(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.SendAsPermissions);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public StatusModel AddResourceMailboxSendAsPermission(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.SendAsPermissions);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }
        public ExchangeRecipientsModel GetResourceMailboxFullAccessPermissions(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.FullAccessPermissions);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeRecipientsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel DeleteResourceMailboxFullAccessPermissions(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.FullAccessPermissions);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public StatusModel AddResourceMailboxFullAccessPermissions(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.FullAccessPermissions);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }



        public StatusModel AddResourceMailboxForwardEmailAddress(ExchangeForwardEmailModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.ForwardingAddress);
            return HttpRequestHelper<StatusModel, ExchangeForwardEmailModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }


        public ExchangeForwardEmailModel GetResourceMailboxForwardEmailAddress(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.ForwardingAddress);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeForwardEmailModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public ExchangeMailboxStatsModel GetResourceMailboxStats(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.Stats);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeMailboxStatsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public ExgMailboxLitigationHoldModel GetResourceMailboxLitigationHold(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.LitigationHold);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExgMailboxLitigationHoldModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel UpdateLitigationHold(ExgMailboxLitigationHoldModel litigationModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.LitigationHold);
            return HttpRequestHelper<StatusModel, ExgMailboxLitigationHoldModel>.Instance.Urlsetting(url, litigationModel)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public ExchangeRecipientsModel GetExchangeMailboxDistributionLists(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.Memberships);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeRecipientsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel AddResourceMailboxToList(ExchangeRecipientsModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.Memberships);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, model)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public StatusModel RemoveResourceMailboxFromList(ExchangeRecipientsModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.Memberships);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, model)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }


        #endregion

        #region Exchange Resouce Mailbox Policies

        /// <summary>
        /// Returns the booking delegates of the mailbox identified by mailboxId; the Delete and Add
        /// methods that follow take the same recipients model.
        /// </summary>
        public ExchangeRecipientsModel ResourceBookingDelagates(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.Delegates);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeRecipientsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel DeleteResourceBookingDelagates(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.Delegates);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public StatusModel AddResourceBookingDelagates(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.Delegates);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public ExchangeRecipientsModel GetResourceOutPolicy(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.OutPolicyUsers);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeRecipientsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel DeleteResourceOutPolicy(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.OutPolicyUsers);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        /// <summary>
        /// Reads the policy settings that UpdateResourceMailboxPolicySettings writes back using the
        /// same ResourceMailboxPropertiesModel type.
        /// </summary>
        public ResourceMailboxPropertiesModel GetResourceMailboxPolicy(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.PolicySettings);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ResourceMailboxPropertiesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel UpdateResourceMailboxPolicySettings(ResourceMailboxPropertiesModel updateExchangeResMailboxSettings)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.PolicySettings);
            return HttpRequestHelper<StatusModel, ResourceMailboxPropertiesModel>.Instance.Urlsetting(url, updateExchangeResMailboxSettings)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public StatusModel AddResourceOutPolicy(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.OutPolicyUsers);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public ExchangeRecipientsModel GetResourceBookInPolicy(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.BookInPolicyUsers);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeRecipientsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel DeleteResourceBookInPolicy(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.BookInPolicyUsers);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public StatusModel AddResourceBookInPolicy(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.BookInPolicyUsers);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public ExchangeRecipientsModel GetResourceInPolicy(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.InPolicyUsers);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeRecipientsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel DeleteResourceInPolicy(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.InPolicyUsers);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public StatusModel AddResourceInPolicy(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.InPolicyUsers);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }
        #endregion
    }
}
