/*
 * Wraps the back end's REST routes for Office 365 organizations, partner offers and customers,
 * SharePoint Online web templates, Skype Online organization settings, notification settings and
 * the reseller relationship link. The plain calls serialize with the base class's serializer
 * settings, send through GetDataAsync, PostDataAsync or PutDataAsync, block on .Result and
 * deserialize a 200 reply with the same settings. The other calls go through the base class's
 * SendStatus and return the model type they name. The page calls in the region build on these: an
 * organization is posted and then read back, each Skype upsert PUTs and then GETs, and customer
 * imports first read the stored organizations to count new tenants.
 */
using BRARENEX.Web.Models.ExchangeServer;
using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using BRARENEX.Web.Models.Servers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every method throws on any reply other than 200 OK, with only the status code name as the
    /// message, unless its body hands on the back end's refusal.
    /// </summary>
    public class Office365OrganizationsServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Posts the organization as JSON to office365/organizations and reads the 200 reply with
        /// the same serializer settings used for the request, so property names map the same way in
        /// both directions.
        /// </summary>
        public Office365OrganizationModel AddOrganizations(Office365OrganizationModel orgData)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var orgJson = JsonConvert.SerializeObject(orgData, serializerSettings);
            // .Result blocks the calling thread until the post finishes; the reply is read only
            // after that.
            var response = PostDataAsync("office365/organizations", null, orgJson).Result;
            // Only 200 counts as success here; any other code, including another 2xx such as 201
            // or 204, ends in the exception below.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365OrganizationModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// The search's owner, name and page go in the query string, those set (an owner of 0 is the signed-in user).
        /// </summary>
        public Office365OrganizationsModel GetAllOrganizations(Office365OrganizationSearchModel orgSearch)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var orgJson = JsonConvert.SerializeObject(orgSearch, serializerSettings);
            var query = new List<string>();
            // With a null orgSearch the null-conditional makes the lifted comparison false, so no
            // query is sent at all; owners, pages and page sizes of 0 or less are likewise left
            // out.
            if (orgSearch?.OwnerId > 0) query.Add("OwnerId=" + orgSearch.OwnerId);
            // The name is escaped so a space or & cannot break the query: "A&B Ltd" is sent as
            // "A%26B%20Ltd".
            if (!string.IsNullOrEmpty(orgSearch?.SystemName)) query.Add("SystemName=" + Uri.EscapeDataString(orgSearch.SystemName));
            if (orgSearch?.CurrentPage > 0) query.Add("CurrentPage=" + orgSearch.CurrentPage);
            if (orgSearch?.PageSize > 0) query.Add("PageSize=" + orgSearch.PageSize);
            // With only OwnerId 5 and CurrentPage 2 set, the request is
            // office365/organizations?OwnerId=5&CurrentPage=2; with nothing set, the bare path is
            // requested with no ?.
            var response = GetDataAsync("office365/organizations" + (query.Count > 0 ? "?" + string.Join("&", query) : ""), null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365OrganizationsModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// GET office365/organizations/{organizationId}; CreateOffice365Organization uses it to
        /// read an organization back after it is added.
        /// </summary>
        public Office365OrganizationModel GetOrganizationDetail(int organizationId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            // No range check is made here, so an id of 0 or a negative id is still requested.
            var response = GetDataAsync(string.Format("office365/organizations/{0}", organizationId), null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365OrganizationModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// The delete is issued as a DELETE of the organization's path.
        /// </summary>
        public StatusModel DeleteOrganization(int organizationId)
        {
            // the back end's 200 is the success (its answer carries the message only); an organization not found is a refusal, not an exception
            return SendStatus<StatusModel>(HttpMethod.Delete, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BRARENEX.Common.Configurations.WebConfig.ServiceRootUrl, string.Format("office365/organizations/{0}", organizationId)));
        }

        /// <summary>
        /// Reads from exchangeactivesyncpolicies/all/{organizationId}, outside the office365/ route
        /// prefix that the other organization calls use.
        /// </summary>
        public ActiveSyncPoliciesModel GetAllOrganizationActiveSyncPolicies(int organizationId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("exchangeactivesyncpolicies/all/" + organizationId, null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<ActiveSyncPoliciesModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// Takes no input: the offers kept and the partner catalogue of the first Office 365 server role that has its partner account.
        /// </summary>
        public Office365OffersModel GetO365Offers()
        {
            // The offers read here are the ones written by AddUpdateOffice365Offers and removed by
            // DeleteOffice365Offers.
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("office365/offers", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365OffersModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// The customers of the partner account of the customer's server role (with a company name, those whose
        /// name holds it).
        /// </summary>
        public O365CustomerListModel GetO365Customers(O365CustomerModel customer)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            // A null CompanyName is sent as an empty value, so both parameters are always present:
            // role 4 with no name asks office365/customers?ServerRoleId=4&CompanyName=. A null
            // customer throws a NullReferenceException before any request is made.
            var response = GetDataAsync("office365/customers?ServerRoleId=" + customer.ServerRoleId + "&CompanyName=" + Uri.EscapeDataString(customer.CompanyName ?? ""), null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                // If the reply has no "subscriptions" key, "{}" is deserialized instead, so the
                // caller gets an empty model rather than null.
                var responseJson = response.Content.ReadAsStringAsync().Result;
                // the back end answers the list under "subscriptions"
                return JsonConvert.DeserializeObject<O365CustomerListModel>(Newtonsoft.Json.Linq.JObject.Parse(responseJson)["subscriptions"]?.ToString() ?? "{}", serializerSettings);
            }
            // a refusal (as a role without its partner settings) gives no customers and the back end's reason
            var refusal = Newtonsoft.Json.Linq.JObject.Parse(response.Content.ReadAsStringAsync().Result);
            // ErrorCode is the status name, such as BadRequest. ErrorDesc joins a "Messages" array
            // with spaces, so ["a","b"] gives "a b". When there is no such array, the single
            // "Message" is wrapped so the same join applies. JObject.Parse throws if the refusal
            // body is not a JSON object.
            return new O365CustomerListModel { ErrorCode = response.StatusCode.ToString(), ErrorDesc = string.Join(" ", (refusal["Messages"] ?? new Newtonsoft.Json.Linq.JArray(refusal["Message"])).Select(e => (string)e)) };
        }

        /// <summary>
        /// PUT office365/customers with one customer; ImportOffice365Customers calls this once per
        /// customer and relies on IsSuccess being set below.
        /// </summary>
        public StatusModel ImportO365Customers(O365CustomerModel offersModel)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var dataJson = JsonConvert.SerializeObject(offersModel, serializerSettings);
            var response = PutDataAsync("office365/customers", null, dataJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                // An empty reply body deserializes to null, so a fresh StatusModel stands in
                // before IsSuccess is set.
                var status = JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings) ?? new StatusModel();
                // the back end's 200 is the success (its answer carries no success flag)
                status.IsSuccess = true;
                return status;
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// Posts the whole offers model to office365/offers but reads the reply as a single offer;
        /// UpdateOfficeOffer only checks that this result is not null.
        /// </summary>
        public Office365OfferModel AddUpdateOffice365Offers(Office365OffersModel offersModel)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var dataJson = JsonConvert.SerializeObject(offersModel, serializerSettings);
            var response = PostDataAsync("office365/offers", null, dataJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365OfferModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// A PUT with no input: the back end updates the offers' billing cycles (from the catalogue of the first Office 365
        /// server role that has its partner account) each time it is called.
        /// </summary>
        public StatusModel UpdateSkuBillingCycle()
        {
            var serializerSettings = _GetJSONSerializerSettings();
            // The PUT carries no body; the route alone names the action.
            var response = PutDataAsync("office365/offers/update-billing-cycle", null, null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// offerId is escaped into the path; an offer the back end does not keep is a refusal with its reason.
        /// </summary>
        public StatusModel DeleteOffice365Offers(string offerId)
        {
            // A null offerId becomes an empty segment, giving office365/offers/. Escaping keeps an
            // id such as "a/b" as one segment, "a%2Fb".
            return SendStatus<StatusModel>(HttpMethod.Delete, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BRARENEX.Common.Configurations.WebConfig.ServiceRootUrl, "office365/offers/" + Uri.EscapeDataString(offerId ?? "")));
        }

        /// <summary>
        /// The SharePoint Online web templates of the organization's tenant in the language (LCID) asked
        /// (GET office365/organizations/{organizationId}/sharepoint-web-templates).
        /// </summary>
        public SharePointOnlineWebTemplateListModel GetSharePointWebTemplates(SharePointGetWebTemplateModel template)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            // {0} fills both the path and the OrganizationId parameter, and a null Lcid is sent
            // empty: organization 7 with Lcid "1033" asks
            // office365/organizations/7/sharepoint-web-templates?OrganizationId=7&Lcid=1033.
            var response = GetDataAsync(string.Format("office365/organizations/{0}/sharepoint-web-templates?OrganizationId={0}&Lcid={1}", template.OrganizationId, Uri.EscapeDataString(template.Lcid ?? "")), null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<SharePointOnlineWebTemplateListModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// This read and the four settings reads that follow share the stem
        /// office365/organizations/{id}/skype. Each of the four uses a suffix that matches one of
        /// the Update... PUT routes further down.
        /// </summary>
        public Office365SkypeDashboardModel GetSkypeOrganizationDetails(int organizationId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("office365/organizations/" + organizationId + "/skype", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365SkypeDashboardModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
        /// <summary>
        /// Read back by UpsertOffice365OrganizationSkypeMeetingSettings once its PUT succeeds.
        /// </summary>
        public Office365SkypeMeetingConfigModel GetSkypeOrganizationMeetingSettings(int organizationId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("office365/organizations/" + organizationId + "/skype-meeting", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365SkypeMeetingConfigModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// Read back by UpsertOffice365OrganizationSkypePrivacySettings once its PUT succeeds.
        /// </summary>
        public Office365SkypePrivacyConfigModel GetSkypeOrganizationPrivacySettings(int organizationId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("office365/organizations/" + organizationId + "/skype-privacy", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365SkypePrivacyConfigModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// Read back by UpsertOffice365OrganizationSkypePushNotificationSettings once its PUT
        /// succeeds.
        /// </summary>
        public Office365SkypePushNotificationConfigModel GetSkypeOrganizationPushNotificationSettings(int organizationId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("office365/organizations/" + organizationId + "/skype-push-notification-config", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365SkypePushNotificationConfigModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// One of three reads UpsertOffice365OrganizationSkypeFederationDomain makes after its PUT;
        /// the allowed and blocked domains come through FederatedDomains.
        /// </summary>
        public Office365SkypeFederationSettingsModel GetSkypeOrganizationFederationSettings(int organizationId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("office365/organizations/" + organizationId + "/skype-federation", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365SkypeFederationSettingsModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        public StatusModel UpdateSkypeOrganizationMeetingSettings(Office365SkypeMeetingConfigModel skype)
        {
            // PUTs the model itself to the route built from its OrganizationId; the matching
            // Upsert method reads IsSuccess on the answer to decide whether to read the settings
            // back.
            return SendStatus<StatusModel>(HttpMethod.Put, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BRARENEX.Common.Configurations.WebConfig.ServiceRootUrl, "office365/organizations/" + skype.OrganizationId + "/skype-meeting"), skype);
        }

        public StatusModel UpdateSkypeOrganizationPrivacySettings(Office365SkypePrivacyConfigModel skype)
        {
            // Same steps as the meeting update, on the skype-privacy route.
            return SendStatus<StatusModel>(HttpMethod.Put, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BRARENEX.Common.Configurations.WebConfig.ServiceRootUrl, "office365/organizations/" + skype.OrganizationId + "/skype-privacy"), skype);
        }
        public StatusModel UpdateSkypeOrganizationPushNotificationSettings(Office365SkypePushNotificationConfigModel skype)
        {
            // Same steps as the meeting update, on the skype-push-notification-config route.
            return SendStatus<StatusModel>(HttpMethod.Put, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BRARENEX.Common.Configurations.WebConfig.ServiceRootUrl, "office365/organizations/" + skype.OrganizationId + "/skype-push-notification-config"), skype);
        }
        public StatusModel UpdateSkypeOrganizationFederationSettings(Office365SkypeFederationSettingsModel skype)
        {
            // Same steps as the meeting update, on the skype-federation route.
            return SendStatus<StatusModel>(HttpMethod.Put, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BRARENEX.Common.Configurations.WebConfig.ServiceRootUrl, "office365/organizations/" + skype.OrganizationId + "/skype-federation"), skype);
        }

        /// <summary>
        /// Posts the transfer model to o365-organization/transfer, a route outside the office365/
        /// prefix.
        /// </summary>
        public StatusModel TransferO365Organization(TransferO365CustomerModel transferO365CustomerModel)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var dataJson = JsonConvert.SerializeObject(transferO365CustomerModel, serializerSettings);
            var response = PostDataAsync("o365-organization/transfer", null, dataJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        public ConfigurationItemsModel GetO365NotificatinSettings()
        {
            var serializerSettings = _GetJSONSerializerSettings();
            // The GET here and the PUT in UpdateO365NotiSettings share
            // office365/o365-noti-settings.
            var response = GetDataAsync("office365/o365-noti-settings", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<ConfigurationItemsModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        public StatusModel UpdateO365NotiSettings(ConfigurationItemsInputModel settings)
        {

            // The whole list of configuration items goes as one body;
            // SaveCloudNotificationSettings builds that list from name and value pairs.
            var serializerSettings = _GetJSONSerializerSettings();
            var dataJson = JsonConvert.SerializeObject(settings, serializerSettings);
            var response = PutDataAsync("office365/o365-noti-settings", null, dataJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        public O365ResellerRelationshipUrlModel GetResellerRelationshipUrl()
        {
            var serializerSettings = _GetJSONSerializerSettings();
            // GET office365/reseller-relationship-url with no input; a non-200 answer throws like
            // the other reads.
            var response = GetDataAsync("office365/reseller-relationship-url", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<O365ResellerRelationshipUrlModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
    
        #region The organization pages' calls

        /// <summary>
        /// The add form's model: the Office 365 server the tenant is made on chosen first (the first Office 365 role).
        /// </summary>
        public Office365OrganizationModel AddOffice365Organization(Office365OrganizationModel model)
        {
            // GetOffice365Servers makes one request for the server list and one per server, so
            // this single default costs N+1 calls. FirstOrDefault keeps the first role in the
            // order those calls return.
            var office = GetOffice365Servers().FirstOrDefault();
            // A role already chosen (ServerRoleId not 0) is kept. With no Office 365 server found,
            // the model is returned unchanged.
            if (office != null && model.ServerRoleId == 0)
            {
                model.ServerRoleId = office.ID;
                model.ServerName = office.ServerName;
            }
            return model;
        }

        /// <summary>
        /// Adds the organization (its rows and its tenant in Office 365) and answers its id; 0 when the back end
        /// refused it, its reason kept in the model's ErrorDesc.
        /// </summary>
        public int UpsertOffice365OrgDetails(Office365OrganizationModel model)
        {
            // a refusal of Office 365 itself (the agent's fault, such as a tenant without its domain prefix or one whose
            // prefix is taken) comes as the messages of the error it raised; a field missing as the rules it broke (Errors)
            var added = SendStatus<Office365OrganizationModel>(HttpMethod.Post, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BaseUri, "office365/organizations"), model);
            // A refusal sets IsSuccess false on the caller's model and copies the description,
            // falling back to the error code when the back end gave none; the 0 return tells the
            // page nothing was added.
            if (!added.IsSuccess)
            {
                model.IsSuccess = false;
                model.ErrorDesc = added.ErrorDesc ?? added.ErrorCode;
                return 0;
            }
            // The new ids are copied into the caller's model, because CreateOffice365Organization
            // returns early unless model.OrganizationId is above 0.
            model.OrganizationId = added.OrganizationId;
            model.OrganizationMSOLId = added.OrganizationMSOLId;
            return added.OrganizationId;
        }

        /// <summary>
        /// The tenant of the organization just added, as Office 365 holds it: Status CollectionMethodSKU once it
        /// has its Office 365 id (its licences then come by its subscriptions), 0 when it has none; no warnings.
        /// </summary>
        public O365OrganizationCreationModel CreateOffice365Organization(string requestUrl, Office365OrganizationModel model)
        {
            var creation = new O365OrganizationCreationModel();
            // An id of 0 or less, as left by a refused UpsertOffice365OrgDetails, returns the
            // empty model and makes no request.
            if (model.OrganizationId <= 0) return creation;
            // GetOrganizationDetail throws on any non-200 answer, so an organization the back end
            // cannot find surfaces here as an exception.
            var organization = GetOrganizationDetail(model.OrganizationId);
            // A null or empty OrganizationMSOLId leaves Status at its default.
            if (!string.IsNullOrEmpty(organization.OrganizationMSOLId)) creation.Status = SettingsHelper.CollectionMethodSKU;
            return creation;
        }

        /// <summary>
        /// The organizations of one owner.
        /// </summary>
        public Office365OrganizationsModel GetUserOrganizations(int userId)
        {
            // Only OwnerId is set, so GetAllOrganizations sends at most OwnerId in the query; a
            // userId of 0 or less sends no query.
            return GetAllOrganizations(new Office365OrganizationSearchModel { OwnerId = userId });
        }

        /// <summary>
        /// The Office 365 server roles (role 11), each with its server's name.
        /// </summary>
        public IList<ServerOrganizationModel> GetOffice365Servers()
        {
            var servers = new ServersServiceClient();
            // One page of up to 1000 servers is read, unconfigured ones included, followed by one
            // role-type request per server. A null list or Servers property gives an empty result.
            // A server with two Office 365 roles yields two entries, each carrying the server's
            // SystemName.
            return (servers.GetAllServers(new ServersSearchModel { ConfiguredOnly = false, CurrentPage = 1, PageSize = 1000 })?.Servers ?? new List<ServerModel>())
                .SelectMany(server => servers.GetServerRoleTypes(server.ServerId).Where(role => role.RoleId == Office365RoleId)
                    .Select(role => new ServerOrganizationModel { ID = role.ServerRoleId, ServerName = server.SystemName }))
                .ToList();
        }

        /// <summary>
        /// Role type id matched against each role's RoleId in GetOffice365Servers.
        /// </summary>
        private const int Office365RoleId = 11;

        /// <summary>
        /// The customers of the partner account of an Office 365 server.
        /// </summary>
        public O365CustomerModel GetOffice365Customers(int serverRoleId)
        {
            // No CompanyName is set, so GetO365Customers sends an empty name filter; its refusal
            // comes back in ErrorDesc rather than as an exception.
            var customers = GetO365Customers(new O365CustomerModel { ServerRoleId = serverRoleId });
            // A null Organizations list becomes an empty Customers list, so the page gets either
            // customers or an ErrorDesc, never a null list.
            return new O365CustomerModel { ServerRoleId = serverRoleId, Customers = (customers.Organizations ?? new List<O365CustomerModel>()).ToList(), ErrorDesc = customers.ErrorDesc };
        }

        /// <summary>
        /// The Office 365 organizations kept, as customers (name, tenant id and domain).
        /// </summary>
        public List<O365CustomerModel> GetOffice365CustomersFromDB()
        {
            // The empty search sends no query parameters, so the list is whatever the back end
            // returns for a request without owner, name or paging.
            return (GetAllOrganizations(new Office365OrganizationSearchModel())?.Organizations ?? new List<Office365OrganizationModel>())
                .Select(org => new O365CustomerModel { CompanyName = org.SystemName, TenantId = org.OrganizationMSOLId, DomainName = org.DefaultDomain, ServerRoleId = org.ServerRoleId, OwnerId = org.OwnerId })
                .ToList();
        }

        /// <summary>
        /// Imports the customers; answers how many were not kept before.
        /// </summary>
        public int? ImportOffice365Customers(List<O365CustomerModel> customers)
        {
            // Tenant ids stored before the import; organizations without a tenant id are left out
            // of the set.
            var kept = new HashSet<string>(GetOffice365CustomersFromDB().Select(c => c.TenantId).Where(id => id != null));
            int imported = 0;
            foreach (var customer in customers)
            {
                // AddForMe is set on the caller's own objects before each one is sent.
                customer.AddForMe = true;
                // A customer counts only if its import succeeded and its tenant was not stored
                // before; a null TenantId is looked up as "". With tenant A stored and customers A
                // and B both imported, the result is 1. ImportO365Customers throws on a non-200
                // answer, which ends the loop after the earlier imports were already sent.
                if (ImportO365Customers(customer).IsSuccess && !kept.Contains(customer.TenantId ?? "")) imported++;
            }
            // Declared int?, but a count is returned in every case, 0 for an empty list.
            return imported;
        }

        /// <summary>
        /// How many of the customers named (tenant ids or onmicrosoft domains, comma-separated) the panel keeps now.
        /// </summary>
        public int UpdateOffice365CustomerParentTrackingIds(string trackingIds)
        {
            // Entries are split on commas, with empty ones dropped. They are compared
            // case-insensitively but not trimmed, so "T1,contoso.onmicrosoft.com" matches while "
            // T1" with a leading space does not.
            var ids = new HashSet<string>((trackingIds ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);
            // Each stored organization counts once, by its tenant id or by its DomainName plus
            // ".onmicrosoft.com"; DomainName "Contoso" matches "contoso.onmicrosoft.com". Nothing
            // is written; only the count of matches is returned.
            return GetOffice365CustomersFromDB().Count(c => (c.TenantId != null && ids.Contains(c.TenantId)) || (c.DomainName != null && ids.Contains(c.DomainName + ".onmicrosoft.com")));
        }

        /// <summary>
        /// The region and domain of an Office 365 server role's settings.
        /// </summary>
        public ServerSettingsProperties GetSettings(int serverRoleId)
        {
            // A null role or missing Office365ServerSettings gives a null Region and DefaultDomain
            // rather than an exception. DefaultDomain takes the settings' ApplicationDomain.
            var role = new ServersServiceClient().GetOffice365ServerLimitedRoleProperties(serverRoleId);
            return new ServerSettingsProperties { Region = role?.Office365ServerSettings?.Region, DefaultDomain = role?.Office365ServerSettings?.ApplicationDomain };
        }

        /// <summary>
        /// The primary domain of an Office 365 server role's partner account.
        /// </summary>
        public string GetPrimaryDomain(int serverRoleId)
        {
            // GetSettings always returns an object, so the result is null only when the role or
            // its settings are absent.
            return GetSettings(serverRoleId).DefaultDomain;
        }

        /// <summary>
        /// Saves the notification settings, each by its name.
        /// </summary>
        public StatusModel SaveCloudNotificationSettings(Dictionary<string, string> itemValues)
        {
            // Each key becomes an item's SystemName and its value the Value. A null dictionary
            // throws ArgumentNullException from Select, and UpdateO365NotiSettings throws on any
            // non-200 answer.
            return UpdateO365NotiSettings(new ConfigurationItemsInputModel
            {
                ConfigurationItems = itemValues.Select(item => new ConfigurationItemInputModel { SystemName = item.Key, Value = item.Value }).ToList()
            });
        }

        /// <summary>
        /// Adds or changes one offer; answers 1 when the back end took it.
        /// </summary>
        public int UpdateOfficeOffer(string offerId, string offerName, string description, bool isUsageBased, string region, string billingCycle)
        {
            // The offer carries exactly one supported billing cycle, the one given, while the
            // region goes on the wrapping offers model.
            var offer = new Office365OfferModel { OfferId = offerId, Name = offerName, Description = description, IsUsageBased = isUsageBased, SupportedBillingCycles = new List<string> { billingCycle } };
            var answer = AddUpdateOffice365Offers(new Office365OffersModel { Offers = new List<Office365OfferModel> { offer }, Region = region });
            // AddUpdateOffice365Offers throws on a non-200 answer, so 0 here means a 200 whose
            // body deserialized to null.
            return answer != null ? 1 : 0;
        }

        public IList<Office365SkypeFederatedDomainModel> GetOfficeSkypeFederationSettingDomains(int organizationId)
        {
            // Allowed and blocked domains differ only in the last route segment and share
            // FederatedDomains.
            return FederatedDomains("office365/organizations/" + organizationId + "/skype-federation/allowed-domains");
        }

        public IList<Office365SkypeFederatedDomainModel> GetOfficeSkypeBlockDomains(int organizationId)
        {
            return FederatedDomains("office365/organizations/" + organizationId + "/skype-federation/blocked-domains");
        }

        private IList<Office365SkypeFederatedDomainModel> FederatedDomains(string route)
        {
            // Blocks like the other reads, and throws with the status name on anything but 200.
            var response = GetDataAsync(route, null).Result;
            if (response.StatusCode != HttpStatusCode.OK) throw new Exception(response.StatusCode.ToString());
            // A null reply or a missing FederatedDomains list becomes an empty list, so callers
            // never receive null.
            return JsonConvert.DeserializeObject<Office365SkypeFederatedDomainListModel>(response.Content.ReadAsStringAsync().Result, _GetJSONSerializerSettings())?.FederatedDomains
                ?? new List<Office365SkypeFederatedDomainModel>();
        }

        /// <summary>
        /// Each Upsert saves the organization's Skype Online settings and answers them as they are kept now.
        /// </summary>
        public Office365SkypeMeetingConfigModel UpsertOffice365OrganizationSkypeMeetingSettings(Office365SkypeMeetingConfigModel skype)
        {
            // The PUT goes first; the read-back happens only when it succeeded.
            var status = UpdateSkypeOrganizationMeetingSettings(skype);
            // On refusal the caller's own model is returned with the refusal attached as Status,
            // so the page keeps what the user typed.
            if (!status.IsSuccess) { skype.Status = status; return skype; }
            // On success a fresh GET replaces the caller's model, and any non-200 answer to that
            // read throws.
            return GetSkypeOrganizationMeetingSettings(skype.OrganizationId);
        }

        public Office365SkypePrivacyConfigModel UpsertOffice365OrganizationSkypePrivacySettings(Office365SkypePrivacyConfigModel skype)
        {
            var status = UpdateSkypeOrganizationPrivacySettings(skype);
            if (!status.IsSuccess) { skype.Status = status; return skype; }
            return GetSkypeOrganizationPrivacySettings(skype.OrganizationId);
        }

        public Office365SkypePushNotificationConfigModel UpsertOffice365OrganizationSkypePushNotificationSettings(Office365SkypePushNotificationConfigModel skype)
        {
            var status = UpdateSkypeOrganizationPushNotificationSettings(skype);
            if (!status.IsSuccess) { skype.Status = status; return skype; }
            return GetSkypeOrganizationPushNotificationSettings(skype.OrganizationId);
        }

        public Office365SkypeFederationSettingsModel UpsertOffice365OrganizationSkypeFederationDomain(Office365SkypeFederationSettingsModel skype)
        {
            var status = UpdateSkypeOrganizationFederationSettings(skype);
            if (!status.IsSuccess) { skype.Status = status; return skype; }
            // Three GETs follow a successful PUT to refill the page: the settings, then the
            // allowed domains, then the blocked domains. If any of them throws, the PUT has
            // already been answered with success.
            skype.federationConfigInfo = GetSkypeOrganizationFederationSettings(skype.OrganizationId);
            skype.allowedDomainInfo = GetOfficeSkypeFederationSettingDomains(skype.OrganizationId);
            skype.blockedDomainInfo = GetOfficeSkypeBlockDomains(skype.OrganizationId);
            return skype;
        }

        #endregion
    }
}
