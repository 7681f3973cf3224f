/*
 * Wraps the back-end routes for resource mailboxes in typed calls: their archive, email addresses,
 * permission and sender lists, forwarding, list memberships and booking policies. Each method
 * builds a HcUriBuilder from WebConfig.ServiceRootUrl and a route constant of
 * ExchangeResourceMailboxController, and adds the mailbox id as a query parameter where the route
 * takes one. It then sends the request through the fluent HttpRequestHelper chain (Urlsetting,
 * HttpMethod, Run) or through the base class's SendStatus. Recipient lists are read by
 * GetRecipients and saved by UpdateRecipients, which compares the chosen list with the stored one
 * and sends additions before removals. Policy settings are read and written as JObject so that the
 * mailbox's nested properties travel with them. The class declares no fields of its own.
 */
using System.Linq;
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
        /// Hands the route prefix, "exchange" unless the caller gives another, and the CP service
        /// to the base client; every method below builds its own full URL from
        /// WebConfig.ServiceRootUrl.
        /// </summary>
        public ExchangeResourceMailboxServiceClient(string routePrefix = "exchange"): base(routePrefix, ApiServices.CP)
        {
        }
        #endregion

        #region Exchange Resource Mailbox

        /// <summary>
        /// The search model is passed to Urlsetting together with a GET, and the typed page of
        /// mailboxes is returned as the helper gives it.
        /// </summary>
        public ExchangeResourceMailboxesModel GetAllResourceMailboxes(ExchangeResourceMailboxSearchModel searchDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.GetAllResourceMailboxes);
            return HttpRequestHelper<ExchangeResourceMailboxesModel, ExchangeResourceMailboxSearchModel>.Instance.Urlsetting(url, searchDetail)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public ExchangeResourceMailboxModel AddResourceMailbox(ExchangeResourceMailboxModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.AddResourceMailbox);
            // Posts the whole model through SendStatus typed to the mailbox model, so the caller
            // gets the created mailbox in the shape the back end answers with.
            return SendStatus<ExchangeResourceMailboxModel>(System.Net.Http.HttpMethod.Post, url, mailboxDetail);
        }

        public ServiceStatusModel DeleteResourceMailbox(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.DeleteResourceMailbox);
            // This route and the update and detail routes take the id under the name
            // "exgMailboxId", while most other routes in this class use "mailboxId".
            url.AddParameter("exgMailboxId", mailboxId);
            return SendStatus<ServiceStatusModel>(System.Net.Http.HttpMethod.Delete, url);
        }

        public ServiceStatusModel UpdateResourceMailbox(ExchangeResourceMailboxModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.UpdateResourceMailbox);
            url.AddParameter("exgMailboxId", mailboxDetail.MailboxId);
            // Only IsDisabled goes in the body, and the id goes in the query, so this update can
            // change the enabled state and nothing else the model holds.
            return SendStatus<ServiceStatusModel>(System.Net.Http.HttpMethod.Put, url, new { mailboxDetail.IsDisabled });
        }


        public ExchangeResourceMailboxModel GetResourceMailboxDetail(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.GetResourceMailboxDetail);
            url.AddParameter("exgMailboxId", mailboxId);
            // The generic body type is object and no body is given, so the request carries only
            // the URL and its query.
            return HttpRequestHelper<ExchangeResourceMailboxModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The mailbox's dashboard: its details and its statistics; null when the back end knows no such mailbox.
        /// </summary>
        public ExchangeResourceMailboxDashboardModel GetExchangeResourceMailboxDashboardCounter(int mailboxId)
        {
            // The dashboard makes two requests: first the details, then the statistics. A null
            // answer or a MailboxId of 0 counts as an unknown mailbox and stops the call before
            // the statistics request is sent.
            var details = GetResourceMailboxDetail(mailboxId);
            if (details == null || details.MailboxId == 0)
            {
                return null;
            }

            // The id in the result is the one asked for, not the one read back; MailboxStats may
            // still be null if the stats request returns nothing.
            return new ExchangeResourceMailboxDashboardModel { MailboxId = mailboxId, MailboxDetails = details, MailboxStats = GetResourceMailboxStats(mailboxId) };
        }

        #endregion

        #region Exchange Archive Mailbox

        public ArchiveMailboxModel AddArchiveMailbox(ArchiveMailboxModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.AddArchiveMailbox);
            // Posts the full archive model through the helper chain and returns the model the back
            // end answers with, not a status.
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
            // No query parameter is added here or in EnDisbaleArchiveMailbox, so the back end can
            // only identify the archive by what the model itself carries.
            return HttpRequestHelper<StatusModel, ArchiveMailboxModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public StatusModel EnDisbaleArchiveMailbox(ArchiveMailboxModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.EnDisbaleArchiveMailbox);
            // Same PUT shape as the update above, sent to the EnDisbaleArchiveMailbox route
            // instead.
            return HttpRequestHelper<StatusModel, ArchiveMailboxModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }


        #endregion

        #region Exchange Resource Mailbox General Properties


        public Web.Models.Exchange.UpdateUserMailboxGeneralPropertiesModel GetResourceMailboxGeneralPropertiesDetail(int mailboxId)
        {
            // GeneralProperties is the route for both reading and saving; the GET is told apart
            // from the save below only by its method.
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


        public ServiceStatusModel UpdateResourceMailboxGeneralProperties(UpdateUserMailboxGeneralPropertiesModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.GeneralProperties);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            // The save puts the whole model in the body and repeats the model's MailboxId in the
            // query.
            return SendStatus<ServiceStatusModel>(System.Net.Http.HttpMethod.Put, url, mailboxDetail);
        }

        public ServiceStatusModel UpdateResourceMailboxAdvancedProperties(UserMailboxAdvancedPropertiesModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.AdvancedProperties);
            url.AddParameter("mailboxId", mailboxDetail.MailboxId);
            return SendStatus<ServiceStatusModel>(System.Net.Http.HttpMethod.Put, url, mailboxDetail);
        }

        public UserMailboxEmailAddressesModel GetResourceMailboxEmailAddresses(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.EmailAddresses);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<UserMailboxEmailAddressesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The EmailAddresses route serves four calls, told apart by method alone: GET lists, POST
        /// adds, DELETE (with the model as body) removes, and PUT makes an address primary.
        /// </summary>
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
            // Reads the send-on-behalf list in the organization recipients shape;
            // GetResourceMailboxSendOnBehalfRecipients reads the same route as references instead.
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
            // On this list and the lists below, adding is a PUT of the recipients model and
            // removing is a DELETE with the same model as body.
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

        public UserMailboxRecipientsModel GetResourceMailboxAcceptedSenders(int mailboxId)
        {
            // Goes through GetRecipients, so only the answer's Users array is kept, as references
            // on a model stamped with this mailbox id.
            return GetRecipients(ExchangeResourceMailboxController.AcceptedSenders, mailboxId);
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

        public UserMailboxRecipientsModel GetResourceMailboxRejectedSenders(int mailboxId)
        {
            return GetRecipients(ExchangeResourceMailboxController.RejectedSenders, mailboxId);
        }

        public UserMailboxRecipientsModel GetResourceMailboxSendAsPermission(int mailboxId)
        {
            return GetRecipients(ExchangeResourceMailboxController.SendAsPermissions, mailboxId);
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
            // Reads full-access holders as ExchangeRecipientsModel;
            // GetResourceMailboxFullAccessPermission reads the same route and returns references.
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
            // Setting forwarding sends the forwarding model as body with no mailbox id in the
            // query; UpdateResourceMailboxEmailForwarding sends the id in both places.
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
            // Also called by GetExchangeResourceMailboxDashboardCounter once the details confirm
            // the mailbox exists.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.Stats);
            url.AddParameter("mailboxId", mailboxId);
            return HttpRequestHelper<ExchangeMailboxStatsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public ExgMailboxLitigationHoldModel GetResourceMailboxLitigationHold(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.LitigationHold);
            // The hold is read by mailbox id; UpdateLitigationHold sends the whole hold model with
            // no query parameter.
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
            // Memberships answers the same route in two shapes: typed here, and as raw Items in
            // GetMemberships. Adding to a list is a PUT and leaving it a DELETE, each with the
            // recipients model as body.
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

        public ExchangeRecipientsModel ResourceBookingDelagates(int mailboxId)
        {
            // Typed read of the booking delegates; GetResourceBookingDelagates reads the same
            // route through GetRecipients.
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

        public UserMailboxRecipientsModel GetResourceOutPolicy(int mailboxId)
        {
            // The out-of-policy, book-in and in-policy user lists are each read through
            // GetRecipients.
            return GetRecipients(ExchangeResourceMailboxController.OutPolicyUsers, mailboxId);
        }

        public StatusModel DeleteResourceOutPolicy(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.OutPolicyUsers);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public ResourceMailboxPropertiesModel GetResourceMailboxPolicy(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.PolicySettings);
            url.AddParameter("mailboxId", mailboxId);
            // Read as a raw JObject rather than the model type, so the nested MailboxProperties
            // object can be looked at before mapping.
            var answer = HttpRequestHelper<JObject, object>.Instance.Urlsetting(url).HttpMethod(HttpMethod.Get).Run();
            // A null answer gives a null model, and the guard below is then skipped.
            var model = answer?.ToObject<ResourceMailboxPropertiesModel>();
            // the settings saved are the mailbox's properties (as UpdateResourceMailboxPolicySettings sends them)
            if (model != null && answer["MailboxProperties"] is JObject saved)
            {
                // The nested copy's MailboxId is dropped so that the mailbox id of the top level
                // is kept after the overlay. This also removes it from the answer object, which is
                // not used after this.
                saved.Remove("MailboxId");
                // Every nested value overlays the top-level one, and nulls are ignored. For
                // example, if a setting is false at the top level and set in MailboxProperties,
                // the model takes the nested value; if it is null in MailboxProperties, the model
                // keeps false.
                JsonConvert.PopulateObject(saved.ToString(), model, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            }
            return model;
        }

        public StatusModel UpdateResourceMailboxPolicySettings(ResourceMailboxPropertiesModel updateExchangeResMailboxSettings)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.PolicySettings);
            // The id of the settings model picks both the query parameter here and the mailbox
            // read below, so it must be set before the call.
            url.AddParameter("mailboxId", updateExchangeResMailboxSettings.MailboxId);
            // the back end saves the settings the mailbox's properties carry (the mailbox as it reads it, with them)
            var input = JObject.FromObject(updateExchangeResMailboxSettings);
            // Reads the mailbox's current record (a GET before the PUT). If there is none, a new
            // empty model is serialized instead, so the merge always has an object to start from.
            var properties = JObject.FromObject(GetResourceMailboxDetail(updateExchangeResMailboxSettings.MailboxId) ?? new ExchangeResourceMailboxModel());
            // With Json.NET's default merge settings, each value of the settings overwrites the
            // same-named one in the record, a null is ignored, and arrays are appended rather than
            // replaced.
            properties.Merge(input);
            // The list is taken with ToList before the loop. Each boolean setting is then written
            // into the nested record as text, so that true becomes "True" and false becomes
            // "False". The top-level copy keeps its JSON booleans.
            foreach (var flag in input.Properties().Where(p => p.Value.Type == JTokenType.Boolean).ToList())
            {
                properties[flag.Name] = ((bool)flag.Value).ToString();
            }
            // The body is the settings object with the merged mailbox record nested under
            // MailboxProperties. This is the shape GetResourceMailboxPolicy reads back.
            input["MailboxProperties"] = properties;
            // A single PUT, typed as ServiceStatusModel.
            return SendStatus<ServiceStatusModel>(System.Net.Http.HttpMethod.Put, url, input);
        }

        /// <summary>
        /// Whether the mailbox's booking policy was saved.
        /// </summary>
        public bool UpdateResourceMailboxPolicy(ResourceMailboxPropertiesModel updateExchangeResMailboxSettings)
        {
            // Two requests in all: the mailbox read inside UpdateResourceMailboxPolicySettings,
            // then the PUT, whose IsSuccess is returned.
            return UpdateResourceMailboxPolicySettings(updateExchangeResMailboxSettings).IsSuccess;
        }

        public StatusModel AddResourceOutPolicy(ExchangeRecipientsModel mailboxDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.OutPolicyUsers);
            // Same add pattern as the other lists: a PUT with the recipients model as body.
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, mailboxDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public UserMailboxRecipientsModel GetResourceBookInPolicy(int mailboxId)
        {
            return GetRecipients(ExchangeResourceMailboxController.BookInPolicyUsers, mailboxId);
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

        public UserMailboxRecipientsModel GetResourceInPolicy(int mailboxId)
        {
            return GetRecipients(ExchangeResourceMailboxController.InPolicyUsers, mailboxId);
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
        #region Resource mailbox pages

        /// <summary>
        /// One list of the mailbox (the route's): its recipients as the back end's Users give them (a delegate by its
        /// resource id and address, a policy's user by address alone).
        /// </summary>
        private UserMailboxRecipientsModel GetRecipients(string route, int mailboxId)
        {
            // The route is chosen by the caller; the mailbox id always goes in the query as
            // "mailboxId".
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, route);
            url.AddParameter("mailboxId", mailboxId);
            // Read as JObject so that each element of Users can be either an object or a bare
            // string.
            var answer = HttpRequestHelper<JObject, object>.Instance.Urlsetting(url).HttpMethod(HttpMethod.Get).Run();
            var model = new UserMailboxRecipientsModel { MailboxId = mailboxId };
            // A null answer, or an answer without Users, gives an empty array, so the model is
            // returned with no references rather than failing.
            foreach (var user in answer?["Users"] ?? new JArray())
            {
                // An object element is mapped by property name onto the reference. A bare string
                // element becomes a reference with only Email set, and its ReferenceId is left at
                // its default.
                model.References.Add(user is JObject ? user.ToObject<RecipientReferenceModel>() : new RecipientReferenceModel { Email = (string)user });
            }
            return model;
        }

        /// <summary>
        /// Saves one list of the mailbox as chosen: the recipients newly chosen are added (PUT), those no longer
        /// chosen (of existing, else of the route's list) removed (DELETE); each is known by its resource id, else by its address.
        /// </summary>
        private ServiceStatusModel UpdateRecipients(string route, UserMailboxRecipientsModel model, string type = null, System.Collections.Generic.List<RecipientReferenceModel> existing = null)
        {
            // A recipient's identity is its ReferenceId as text when that is positive, and its
            // Email otherwise. For example, id 7 gives "7", and an id of 0 with an address gives
            // the address.
            System.Func<RecipientReferenceModel, string> key = r => r.ReferenceId > 0 ? r.ReferenceId.ToString() : r.Email;
            // Without an explicit existing list, the route's current list is fetched first through
            // GetRecipients; UpdateMembership passes one instead.
            existing = existing ?? GetRecipients(route, model.MailboxId).References;
            // A null References counts as an empty choice, so every existing recipient ends up in
            // the removal set.
            var chosen = model.References ?? new System.Collections.Generic.List<RecipientReferenceModel>();
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, route);
            url.AddParameter("mailboxId", model.MailboxId);
            // Starts as success, so when nothing differs no request is sent and success is
            // returned.
            var status = new ServiceStatusModel { IsSuccess = true };
            // Additions are the chosen keys missing from existing, and removals are the existing
            // keys missing from chosen. For example, existing {7, 3} and chosen {7, an address
            // with id 0} give a PUT of the address and a DELETE of 3.
            foreach (var change in new[] { new { Method = System.Net.Http.HttpMethod.Put, Items = chosen.Where(c => existing.All(e => key(e) != key(c))).ToList() },
                                           new { Method = System.Net.Http.HttpMethod.Delete, Items = existing.Where(e => chosen.All(c => key(c) != key(e))).ToList() } })
            {
                // The removal is sent only if the addition succeeded or was skipped; after a
                // failed PUT, that failed status is returned and nothing is deleted.
                if (status.IsSuccess && change.Items.Count > 0)
                {
                    // The body names the mailbox twice (as MapExchangeMailboxId and as MailboxId)
                    // and carries the type, which is null unless given. It sends ids and addresses
                    // as two parallel lists in the same order, so a recipient known only by
                    // address has its default id at its position.
                    status = SendStatus<ServiceStatusModel>(change.Method, url, new
                    {
                        MapExchangeMailboxId = model.MailboxId,
                        model.MailboxId,
                        type,
                        RecipientResourceIdList = change.Items.Select(r => r.ReferenceId).ToList(),
                        RecipientEmailList = change.Items.Select(r => r.Email).ToList()
                    });
                }
            }
            return status;
        }

        /// <summary>
        /// These read-only wrappers return the recipient references of their routes, all mapped
        /// from each answer's Users array.
        /// </summary>
        public UserMailboxRecipientsModel GetResourceBookingDelagates(int mailboxId) => GetRecipients(ExchangeResourceMailboxController.Delegates, mailboxId);
        public UserMailboxRecipientsModel GetResourceMailboxSendOnBehalfRecipients(int mailboxId) => GetRecipients(ExchangeResourceMailboxController.SendOnBehalf, mailboxId);
        public UserMailboxRecipientsModel GetResourceMailboxFullAccessPermission(int mailboxId) => GetRecipients(ExchangeResourceMailboxController.FullAccessPermissions, mailboxId);
        /// <summary>
        /// The forwarding route is read the same way, so only a Users array in its answer gives any
        /// references.
        /// </summary>
        public UserMailboxRecipientsModel GetResourceMailboxEmailForwarding(int mailboxId) => GetRecipients(ExchangeResourceMailboxController.ForwardingAddress, mailboxId);

        /// <summary>
        /// The booking delegates, with the permission chosen (UserMailboxPermisson: FullAccess, SendAs or SendOnBehalf).
        /// </summary>
        public ServiceStatusModel UpdateResourceBookingDelagates(UserMailboxRecipientsModel model) => UpdateRecipients(ExchangeResourceMailboxController.Delegates, model, model.UserMailboxPermisson);
        /// <summary>
        /// These saves pass no type, so the body's type is null; each compares the choice with the
        /// route's current list before sending.
        /// </summary>
        public ServiceStatusModel UpdateResourceOutPolicy(UserMailboxRecipientsModel model) => UpdateRecipients(ExchangeResourceMailboxController.OutPolicyUsers, model);
        public ServiceStatusModel UpdateResourceBookInPolicy(UserMailboxRecipientsModel model) => UpdateRecipients(ExchangeResourceMailboxController.BookInPolicyUsers, model);
        public ServiceStatusModel UpdateResourceInPolicy(UserMailboxRecipientsModel model) => UpdateRecipients(ExchangeResourceMailboxController.InPolicyUsers, model);
        public ServiceStatusModel UpdateResourceMailboxSendOnBehalf(UserMailboxRecipientsModel model) => UpdateRecipients(ExchangeResourceMailboxController.SendOnBehalf, model);
        public ServiceStatusModel UpdateResourceMailboxFullAccessPermission(UserMailboxRecipientsModel model) => UpdateRecipients(ExchangeResourceMailboxController.FullAccessPermissions, model);
        public ServiceStatusModel UpdateResourceMailboxSendAsPermissions(UserMailboxRecipientsModel model) => UpdateRecipients(ExchangeResourceMailboxController.SendAsPermissions, model);
        public ServiceStatusModel UpdateResourceMailboxAcceptedSenders(UserMailboxRecipientsModel model) => UpdateRecipients(ExchangeResourceMailboxController.AcceptedSenders, model);
        /// <summary>
        /// The blocked senders are saved on the RejectedSenders route.
        /// </summary>
        public ServiceStatusModel UpdateResourceMailboxBlockedSenders(UserMailboxRecipientsModel model) => UpdateRecipients(ExchangeResourceMailboxController.RejectedSenders, model);

        /// <summary>
        /// The forwarding address chosen (the first recipient chosen; none stops forwarding).
        /// </summary>
        public ServiceStatusModel UpdateResourceMailboxEmailForwarding(UserMailboxRecipientsModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.ForwardingAddress);
            url.AddParameter("mailboxId", model.MailboxId);
            // Only the first chosen reference counts, and only its Email is used; a null or empty
            // References gives a null ForwardingAddress.
            var recipient = model.References?.FirstOrDefault();
            // DeliverToMailboxAndForward is sent from the model as it stands, alongside the
            // address, in a single PUT.
            return SendStatus<ServiceStatusModel>(System.Net.Http.HttpMethod.Put, url, new { model.MailboxId, ForwardingAddress = recipient?.Email, model.DeliverToMailboxAndForward });
        }

        /// <summary>
        /// The lists the mailbox is a member of.
        /// </summary>
        public ExchangeMemberShipModel GetMemberships(int mailboxId, string organizationMSOLId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.Memberships);
            url.AddParameter("mailboxId", mailboxId);
            // Only the answer's Items array is used; a null answer or a missing Items gives an
            // empty array.
            var items = HttpRequestHelper<JObject, object>.Instance.Urlsetting(url).HttpMethod(HttpMethod.Get).Run()?["Items"] ?? new JArray();
            // Each item is mapped twice: as a full recipient, and as a reference. A missing or
            // null RecipientId becomes 0, so UpdateRecipients would then identify that item by
            // EmailAddress. The organizationMSOLId is only copied into the result.
            return new ExchangeMemberShipModel
            {
                MailboxId = mailboxId,
                OrganizationMSOLId = organizationMSOLId,
                ExchangeRecipients = items.ToObject<System.Collections.Generic.List<ExchangeRecipientModel>>(),
                ReferencedItems = items.Select(x => new RecipientReferenceModel { ReferenceId = (int?)x["RecipientId"] ?? 0, Email = (string)x["EmailAddress"] }).ToList()
            };
        }

        /// <summary>
        /// The lists a mailbox can join: the organization's lists (the search's).
        /// </summary>
        public ExchangeDistributionListsModel ListExchangeResourceMailboxMemberships(ExchangeMemberShipSearchModel searchModel)
        {
            // A new distribution list client is made for each call, and only OrganizationId is
            // carried over from the search.
            return new ExchangeDistributionListServiceClient().ListDistributionLists(new ExchangeDistributionListSearchModel { OrganizationId = searchModel.OrganizationId });
        }

        /// <summary>
        /// Saves the lists the mailbox is a member of as chosen (their resource ids): the lists newly chosen are joined, those
        /// no longer chosen left.
        /// </summary>
        public ServiceStatusModel UpdateMembership(ExchangeMemberShipModel model)
        {
            // The existing list is taken from GetMemberships rather than left to UpdateRecipients'
            // default. This route answers under Items, not Users, so GetRecipients would find no
            // entries here. The call reads the memberships (GET), then sends a PUT for lists
            // joined and a DELETE for lists left.
            return UpdateRecipients(ExchangeResourceMailboxController.Memberships, new UserMailboxRecipientsModel { MailboxId = model.MailboxId, References = model.ReferencedItems }, null, GetMemberships(model.MailboxId, null).ReferencedItems);
        }

        public ArchiveMailboxModel GetArchiveMailboxSettings(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.AddArchiveMailbox);
            url.AddParameter("mailboxId", mailboxId);
            // The archive settings are read on the AddArchiveMailbox route. A null answer becomes
            // a model holding only the mailbox id, so callers never get null.
            return HttpRequestHelper<ArchiveMailboxModel, object>.Instance.Urlsetting(url).HttpMethod(HttpMethod.Get).Run() ?? new ArchiveMailboxModel { MailboxId = mailboxId };
        }

        public ServiceStatusModel EnableArchiveMailbox(ArchiveMailboxModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.AddArchiveMailbox);
            url.AddParameter("mailboxId", model.MailboxId);
            // The same route with POST and the whole model as body.
            return SendStatus<ServiceStatusModel>(System.Net.Http.HttpMethod.Post, url, model);
        }

        public ServiceStatusModel EnDisableArchiveMailbox(int mailboxId, bool isDisabled)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.EnDisbaleArchiveMailbox);
            url.AddParameter("mailboxId", mailboxId);
            // Only IsDisabled goes in the body, and the mailbox id goes in the query.
            return SendStatus<ServiceStatusModel>(System.Net.Http.HttpMethod.Put, url, new { IsDisabled = isDisabled });
        }

        public StatusModel AddResourceMailboxEmailAddresses(int mailboxId, string emailAddress, string addressPolicies, string organizationMSOLId)
        {
            // The add sends the mailbox id, the address and organizationMSOLId as body, with the
            // mailbox id in the query as well.
            return SendStatus<ServiceStatusModel>(System.Net.Http.HttpMethod.Post, EmailAddressesUrl(mailboxId), new { MailboxId = mailboxId, EmailAddress = emailAddress, OrganizationMSOLId = organizationMSOLId });
        }

        public StatusModel DeleteResourceMailboxEmailAddresses(int mailboxId, string emailAddress, string addressPolicies, string organizationMSOLId)
        {
            // The removal sends no body; the address goes in the query next to mailboxId, using
            // the builder that AddParameter returns.
            return SendStatus<ServiceStatusModel>(System.Net.Http.HttpMethod.Delete, EmailAddressesUrl(mailboxId).AddParameter("EmailAddress", emailAddress));
        }

        public StatusModel SetPrimaryResourceMailboxEmailAddresses(int mailboxId, string emailAddress, string addressPolicies, string organizationMSOLId)
        {
            // Making an address primary sends the same body as adding one, but with PUT.
            return SendStatus<ServiceStatusModel>(System.Net.Http.HttpMethod.Put, EmailAddressesUrl(mailboxId), new { MailboxId = mailboxId, EmailAddress = emailAddress, OrganizationMSOLId = organizationMSOLId });
        }

        private static HcUriBuilder EmailAddressesUrl(int mailboxId)
        {
            // Shared by the three calls above, so all of them send the id in the query as
            // "mailboxId".
            return new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangeResourceMailboxController.EmailAddresses).AddParameter("mailboxId", mailboxId);
        }

        /// <summary>
        /// The kinds of resource mailbox (room, equipment); with "all" first when asked for a filter.
        /// </summary>
        public System.Collections.Generic.List<ResourceMailboxTypeModel> GetExchangeResourceMailboxTypes(bool includeAll)
        {
            // Builds one entry for each of the two options, with Key and text both taken from the
            // option's ToString.
            var types = new[] { MailboxTypeOptions.RoomMailbox, MailboxTypeOptions.EquipmentMailbox }
                .Select(t => new ResourceMailboxTypeModel { Key = t.ToString(), ResourceMailboxTypeText = t.ToString() }).ToList();
            // When includeAll is true, an "All" entry is inserted at index 0, giving three
            // entries.
            if (includeAll)
                types.Insert(0, new ResourceMailboxTypeModel { Key = string.Empty, ResourceMailboxTypeText = "All" });
            return types;
        }

        /// <summary>
        /// The organization's Exchange details (its address book policy and OWA access), shown beside a mailbox's policy settings.
        /// </summary>
        public OrganizationModel GetOrganizationPoliciesInformation(int organizationId)
        {
            // A new OrganizationServiceClient is made for each call and asked for the
            // organization's Exchange details.
            return new OrganizationServiceClient().GetExchangeOrganizationsDetail(organizationId);
        }

        #endregion
    }
}
