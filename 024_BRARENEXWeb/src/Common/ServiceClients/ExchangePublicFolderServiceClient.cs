#region References

using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Resources.Controllers;
using Newtonsoft.Json.Linq;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

#endregion

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Wraps the public folder operations. Route strings are built once in the constructor; the
    /// calls go to the back end's public-folders routes (ExchangePublicFolderController). The back
    /// end has no route that updates a whole folder, so UpdatePublicFolder returns null.
    /// </summary>
    public class ExchangePublicFolderServiceClient : ServiceClientBase
    {
        #region Fields

        /// <summary>
        /// These are readonly and assigned only in the constructor, so the prefix cannot change
        /// after construction.
        /// </summary>
        private readonly string addPublicFolderRoute;
        private readonly string updatePublicFolderRoute;
        private readonly string deletePublicFolderRoute;
        private readonly string getPublicFolderDetailRoute;
        private readonly string getAllPublicFoldersRoute;
        private readonly string getPublicFolderGeneralPropertiesRoute;
        private readonly string updatePublicFolderGeneralPropertiesRoute;
        private readonly string getPublicFolderAdvancedPropertiesRoute;
        private readonly string updatePublicFolderAdvancedPropertiesRoute;
        private readonly string getMailPublicFolderEmailAddressesRoute;
        private readonly string addMailPublicFolderEmailAddressesRoute;

        #endregion

        #region Constructor

        /// <summary>
        /// Each route is the prefix joined to a fixed segment with "/". For example, the default
        /// "exchange" gives "exchange/addPublicFolder". An empty prefix gives "/addPublicFolder". A
        /// null prefix gives the same, because C# string concatenation treats null as empty.
        /// </summary>
        public ExchangePublicFolderServiceClient(string routePrefix = "exchange")
        {
            addPublicFolderRoute = routePrefix + "/addPublicFolder";
            updatePublicFolderRoute = routePrefix + "/updatePublicFolder";
            deletePublicFolderRoute = routePrefix + "/deletePublicFolder";
            getPublicFolderDetailRoute = routePrefix + "/getPublicFolderDetail";
            getAllPublicFoldersRoute = routePrefix + "/getAllPublicFolders";
            getPublicFolderGeneralPropertiesRoute = routePrefix + "/getPublicFolderGeneralProperties";
            updatePublicFolderGeneralPropertiesRoute = routePrefix + "/updatePublicFolderGeneralProperties";
            // The segments from here on start with an upper-case letter, while the ones above
            // start lower-case. Keep each segment exactly as written, because the casing differs
            // from route to route.
            getPublicFolderAdvancedPropertiesRoute = routePrefix + "/GetPublicFolderAdvancedProperties";
            updatePublicFolderAdvancedPropertiesRoute = routePrefix + "/UpdatePublicFolderAdvancedProperties";
            getMailPublicFolderEmailAddressesRoute = routePrefix + "/GetMailPublicFolderEmailAddresses";
            addMailPublicFolderEmailAddressesRoute = routePrefix + "/AddMailPublicFolderEmailAddresses";
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the created folder as the back end answers it (its Results), its Id the new folder's;
        /// null when the back end refuses it. The folder's address is made in its PrimaryDomain.
        /// </summary>
        public ExchangePublicFolderModel AddPublicFolder(ExchangePublicFolderModel publicFodlerDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.AddPublicFolder);
            var input = JObject.FromObject(publicFodlerDetail);
            input["MailDomainName"] = publicFodlerDetail.PrimaryDomain ?? publicFodlerDetail.MaildomainName;
            var answer = HttpRequestHelper<JObject, JObject>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Post).Run();
            var added = Results<ExchangePublicFolderModel>(answer);
            if (added != null)
            {
                added.Id = added.PublicFolderId;
                added.IsSuccess = true;
            }
            // a refusal: the back end's reason (the refused folder's message, or its model errors)
            return added ?? (answer == null ? null : new ExchangePublicFolderModel
            {
                IsSuccess = false,
                ErrorDesc = (string)answer["Message"] ?? (answer["Errors"] is JArray errors ? string.Join(" ", errors.Select(e => (string)e)) : null)
            });
        }

        public StatusModel UpdatePublicFolder(ExchangePublicFolderModel input)
        {
            return null;
        }

        public StatusModel DeletePublicFolder(int publicFolderId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.DeletePublicFolder);
            url.AddParameter("publicFolderId", publicFolderId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public ExchangePublicFolderModel GetPublicFolderDetail(int publicFolderId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.GetPublicFolderDetail);
            url.AddParameter("publicFolderId", publicFolderId);
            return Results<ExchangePublicFolderModel>(HttpRequestHelper<JObject, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run());
        }

        /// <summary>
        /// The search goes as the query of a GET (the organization, a part of the name, the page from 1
        /// and its size); the answer's Results are the page of folders, its TotalCount all that match.
        /// </summary>
        public ExchangePublicFoldersModel GetAllPublicFolders(ExchangePublicFolderSearchModel searchDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.GetAllPublicFolders);
            url.AddParameter("OrganizationId", searchDetail.OrganizationId);
            if (!string.IsNullOrEmpty(searchDetail.PFName))
            {
                url.AddParameter("FilterPFName", searchDetail.PFName);
            }
            url.AddParameter("PageNumber", searchDetail.CurrentPage > 0 ? searchDetail.CurrentPage : 1);
            url.AddParameter("PageSize", searchDetail.PageSize > 0 ? searchDetail.PageSize : 10);
            var answer = HttpRequestHelper<JObject, object>.Instance.Urlsetting(url).HttpMethod(HttpMethod.Get).Run();
            if (answer == null)
            {
                return null;
            }
            return new ExchangePublicFoldersModel
            {
                PFList = Results<List<ExchangePublicFolderModel>>(answer) ?? new List<ExchangePublicFolderModel>(),
                TotalRecords = (int?)answer["TotalCount"] ?? 0,
                IsSuccess = !((bool?)answer["IsError"] ?? false),
                ErrorDesc = (string)answer["StatusMessage"]
            };
        }

        public UpdateExchangePublicFolderGeneralPropertiesModel GetPublicFolderGeneralProperties(int publicFolderId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.GetPublicFolderGeneralProperties);
            url.AddParameter("publicFolderId", publicFolderId);
            return Results<UpdateExchangePublicFolderGeneralPropertiesModel>(HttpRequestHelper<JObject, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run());
        }

        public StatusModel UpdatePublicFolderGeneralProperties(UpdateExchangePublicFolderGeneralPropertiesModel publicFodlerDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.UpdatePublicFolderGeneralProperties);
            url.AddParameter("publicFolderId", publicFodlerDetail.PublicFolderId);
            return HttpRequestHelper<StatusModel, UpdateExchangePublicFolderGeneralPropertiesModel>.Instance.Urlsetting(url, publicFodlerDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        /// <summary>
        /// Unlike its neighbours, this takes a mailboxId rather than a publicFolderId; it is sent
        /// as the folder's id.
        /// </summary>
        public ExchangePublicFolderAdvancedPropertiesModel GetPublicFolderAdvancedProperties(int mailboxId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.GetPublicFolderAdvancedProperties);
            url.AddParameter("publicFolderId", mailboxId);
            // the properties are the answer's Results, as the general ones are
            return Results<ExchangePublicFolderAdvancedPropertiesModel>(HttpRequestHelper<JObject, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run());
        }

        public StatusModel UpdatePublicFolderAdvancedProperties(ExchangePublicFolderAdvancedPropertiesModel publicFodlerDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.UpdatePublicFolderAdvancedProperties);
            url.AddParameter("publicFolderId", publicFodlerDetail.PublicFolderId);
            return HttpRequestHelper<StatusModel, ExchangePublicFolderAdvancedPropertiesModel>.Instance.Urlsetting(url, publicFodlerDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        /// <summary>
        /// Callers that iterate the addresses must check for null first: the back end may answer
        /// with none.
        /// </summary>
        public ExchangePublicFolderEmailAddressesModel GetPublicFolderEmailAddresses(int publicFolderId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.GetPublicFolderEmailAddresses);
            url.AddParameter("publicFolderId", publicFolderId);
            return HttpRequestHelper<ExchangePublicFolderEmailAddressesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel AddPublicFolderEmailAddresses(ExchangePublicFolderEmailAddressModel publicFodlerDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.AddPublicFolderEmailAddresses);
            url.AddParameter("publicFolderId", publicFodlerDetail.PublicFolderId);
            return HttpRequestHelper<StatusModel, ExchangePublicFolderEmailAddressModel>.Instance.Urlsetting(url, publicFodlerDetail)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// Delete takes the same ExchangePublicFolderEmailAddressModel as add; its values go as
        /// query values.
        /// </summary>
        public StatusModel DeletePublicFolderEmailAddresses(ExchangePublicFolderEmailAddressModel publicFodlerDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.DeletePublicFolderEmailAddresses);
            url.AddParameter("publicFolderId", publicFodlerDetail.PublicFolderId);
            return HttpRequestHelper<StatusModel, ExchangePublicFolderEmailAddressModel>.Instance.Urlsetting(url, publicFodlerDetail)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        /// <summary>
        /// Accepted and rejected senders both use ExchangeRecipientsModel for add and delete. Each
        /// of these methods names the folder by the model's PublicFolderId.
        /// </summary>
        public StatusModel DeletePublicFolderAcceptedSenders(ExchangeRecipientsModel publicFodlerDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.DeletePublicFolderAcceptedSenders);
            url.AddParameter("publicFolderId", publicFodlerDetail.PublicFolderId);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, publicFodlerDetail)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public StatusModel AddPublicFolderAcceptedSenders(ExchangeRecipientsModel publicFodlerDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.AddPublicFolderAcceptedSenders);
            url.AddParameter("publicFolderId", publicFodlerDetail.PublicFolderId);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, publicFodlerDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public ExchangeRecipientsModel GetPublicFolderAcceptedSenders(int publicFolderId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.GetPublicFolderAcceptedSenders);
            url.AddParameter("publicFolderId", publicFolderId);
            // the back end answers the senders as its Results
            return Results<ExchangeRecipientsModel>(HttpRequestHelper<JObject, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run());
        }

        public StatusModel DeletePublicFolderRejectedSenders(ExchangeRecipientsModel publicFodlerDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.DeletePublicFolderRejectedSenders);
            url.AddParameter("publicFolderId", publicFodlerDetail.PublicFolderId);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, publicFodlerDetail)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public StatusModel AddPublicFolderRejectedSenders(ExchangeRecipientsModel publicFodlerDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.AddPublicFolderRejectedSenders);
            url.AddParameter("publicFolderId", publicFodlerDetail.PublicFolderId);
            return HttpRequestHelper<StatusModel, ExchangeRecipientsModel>.Instance.Urlsetting(url, publicFodlerDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public ExchangeRecipientsModel GetPublicFolderRejectedSenders(int publicFolderId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.GetPublicFolderRejectedSenders);
            url.AddParameter("publicFolderId", publicFolderId);
            // the back end answers the senders as its Results
            return Results<ExchangeRecipientsModel>(HttpRequestHelper<JObject, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run());
        }

        /// <summary>
        /// Adding a forward takes ExchangeForwardEmailModel, but reading one back returns
        /// ExchangePublicFolderForwardingModel.
        /// </summary>
        public StatusModel AddPublicFolderForwardEmailAddress(ExchangeForwardEmailModel publicFodlerDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.AddPublicFolderForwardEmailAddress);
            url.AddParameter("publicFolderId", publicFodlerDetail.PublicFolderId);
            return HttpRequestHelper<StatusModel, ExchangeForwardEmailModel>.Instance.Urlsetting(url, publicFodlerDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public ExchangePublicFolderForwardingModel GetPublicFolderForwardEmailAddress(int publicFolderId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.GetPublicFolderForwardEmailAddress);
            url.AddParameter("publicFolderId", publicFolderId);
            return HttpRequestHelper<ExchangePublicFolderForwardingModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public ExchangePfUsersListModel GetPublicFolderPermissions(int publicFolderId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.GetPublicFolderPermissions);
            url.AddParameter("publicFolderId", publicFolderId);
            // the back end answers the list as its Results
            return Results<ExchangePfUsersListModel>(HttpRequestHelper<JObject, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run());
        }

        /// <summary>
        /// Updates go one user at a time through ExchangePfUserModel, while the read returns a list
        /// model.
        /// </summary>
        public StatusModel UpdatePublicFolderPermissions(ExchangePfUserModel publicFodlerDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.UpdatePublicFolderPermissions);
            url.AddParameter("publicFolderId", publicFodlerDetail.PublicFolderId);
            // the outcome is the answer's status, a refusal's reason its message
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, publicFodlerDetail);
        }

        /// <summary>
        /// The public folder types (the back end's exchange/public-folder-types) as type items.
        /// </summary>
        public List<TypeItemModel> GetPublicFolderRoles(int userId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.GetPublicFolderTypes);
            url.AddParameter("userId", userId);
            return HttpRequestHelper<List<TypeItemModel>, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The folder's email addresses, one item each.
        /// </summary>
        public List<ExchangePublicFolderEmailAddressModel> GetPublicFolderEmailAddressList(int publicFolderId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.GetPublicFolderEmailAddresses);
            url.AddParameter("publicFolderId", publicFolderId);
            var answer = HttpRequestHelper<JObject, object>.Instance.Urlsetting(url).HttpMethod(HttpMethod.Get).Run();
            var addresses = answer == null ? null : answer["EmailAddresses"] ?? answer.SelectToken("Results.EmailAddresses") ?? answer["Results"];
            return addresses == null || addresses.Type != JTokenType.Array ? null : addresses.ToObject<List<ExchangePublicFolderEmailAddressModel>>();
        }

        /// <summary>
        /// Adds ('I') or deletes ('D') the folder's email address; the address when done, else null.
        /// </summary>
        public string SavePublicFolderEmailAddressList(ExchangePublicFolderEmailAddressModel publicFodlerDetail, int userId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, publicFodlerDetail.Actions == 'D'
                ? ExchangePublicFolderController.DeletePublicFolderEmailAddresses : ExchangePublicFolderController.AddPublicFolderEmailAddresses);
            url.AddParameter("publicFolderId", publicFodlerDetail.PublicFolderId);
            var input = new { RecipientId = publicFodlerDetail.PublicFolderId, publicFodlerDetail.EmailAddress };
            // the back end reads the address to delete from the query and answers its removal with its status alone
            if (publicFodlerDetail.Actions == 'D') url.AddParameter("EmailAddress", publicFodlerDetail.EmailAddress);
            var answer = SendStatus<StatusModel>(publicFodlerDetail.Actions == 'D' ? System.Net.Http.HttpMethod.Delete : System.Net.Http.HttpMethod.Post, url, input);
            return answer.IsSuccess ? publicFodlerDetail.EmailAddress : null;
        }

        /// <summary>
        /// Makes the folder's accepted senders those picked (SelectedIds, by address); the model when saved.
        /// </summary>
        public UserMailboxRecipientsModel SavePublicFolderAcceptedSenders(UserMailboxRecipientsModel senders)
        {
            return SaveSenders(senders, ExchangePublicFolderController.AddPublicFolderAcceptedSenders, ExchangePublicFolderController.DeletePublicFolderAcceptedSenders, GetPublicFolderAcceptedSenders(senders.PublicFolderId));
        }

        /// <summary>
        /// Makes the folder's rejected senders those picked (SelectedIds, by address); the model when saved.
        /// </summary>
        public UserMailboxRecipientsModel SavePublicFolderRejectedSenders(UserMailboxRecipientsModel senders)
        {
            return SaveSenders(senders, ExchangePublicFolderController.AddPublicFolderRejectedSenders, ExchangePublicFolderController.DeletePublicFolderRejectedSenders, GetPublicFolderRejectedSenders(senders.PublicFolderId));
        }

        /// <summary>
        /// Forwards the folder's mail to the forwarding recipients picked (ForwardingSelectedIds), keeping a
        /// copy when DeliverToMailboxAndForward; the model when saved.
        /// </summary>
        public UserMailboxRecipientsModel SavePublicFolderEmailForwarding(UserMailboxRecipientsModel forwarding)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExchangePublicFolderController.AddPublicFolderForwardEmailAddress);
            url.AddParameter("publicFolderId", forwarding.PublicFolderId);
            var input = new
            {
                forwarding.PublicFolderId,
                ForwardingAddress = string.Join(",", forwarding.ForwardingSelectedIds),
                forwarding.DeliverToMailboxAndForward
            };
            var answer = HttpRequestHelper<JToken, object>.Instance.Urlsetting(url, input).HttpMethod(HttpMethod.Put).Run();
            return answer == null ? null : forwarding;
        }

        /// <summary>
        /// Adds the senders picked that the folder hasn't, removes those it has that aren't picked.
        /// </summary>
        private UserMailboxRecipientsModel SaveSenders(UserMailboxRecipientsModel senders, string addRoute, string deleteRoute, ExchangeRecipientsModel held)
        {
            var picked = senders.SelectedIds ?? new List<string>();
            var kept = held?.ExchangeRecipients?.Select(r => r.EmailAddress).ToList() ?? new List<string>();
            var added = picked.Except(kept).ToList();
            var removed = kept.Except(picked).ToList();
            foreach (var change in new[] { new { Route = addRoute, Verb = System.Net.Http.HttpMethod.Put, Addresses = added }, new { Route = deleteRoute, Verb = System.Net.Http.HttpMethod.Delete, Addresses = removed } })
            {
                if (!change.Addresses.Any())
                {
                    continue;
                }
                var url = new HcUriBuilder(WebConfig.ServiceRootUrl, change.Route);
                url.AddParameter("publicFolderId", senders.PublicFolderId);
                // the back end reads the senders as its ExchangeRecipients and answers a change with its status alone
                var input = new { senders.PublicFolderId, ExchangeRecipients = change.Addresses.Select(a => new { EmailAddress = a }) };
                if (!SendStatus<StatusModel>(change.Verb, url, input).IsSuccess)
                {
                    return null;
                }
            }
            return senders;
        }

        /// <summary>
        /// The answer's Results read as T; null without an answer or results.
        /// </summary>
        private static T Results<T>(JObject answer) where T : class
        {
            var results = answer?["Results"];
            return results == null || results.Type == JTokenType.Null ? null : results.ToObject<T>();
        }

        #endregion
    }
}
