using BRARENEX.Web.Models.ExchangeServer;
using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every method throws on any reply other than 200 OK, with only the status code name as the
    /// message.
    /// </summary>
    public class Office365OrganizationsServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The reply is read as a new organization model, which may carry values assigned by the
        /// backend.
        /// </summary>
        public Office365OrganizationModel AddOrganizations(Office365OrganizationModel orgData)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var orgJson = JsonConvert.SerializeObject(orgData, serializerSettings);
            var response = PostDataAsync("o365-organization/add", null, orgJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365OrganizationModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// The search model is serialized and then dropped; the GET sends no filter, so the full
        /// list comes back every time.
        /// </summary>
        public Office365OrganizationsModel GetAllOrganizations(Office365OrganizationSearchModel orgSearch)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var orgJson = JsonConvert.SerializeObject(orgSearch, serializerSettings);
            var response = GetDataAsync("office365/organizations", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365OrganizationsModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        public Office365OrganizationModel GetOrganizationDetail(int organizationId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync(string.Format("office365/organizations/{0}", organizationId), null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365OrganizationModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// The delete is issued as a GET with the id in the path.
        /// </summary>
        public StatusModel DeleteOrganization(int organizationId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync(string.Format("o365-organization/{0}/delete", organizationId), null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// This path does not share the "o365-" prefix the other organization calls use.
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
        /// Takes no input; the backend decides which offers are listed.
        /// </summary>
        public Office365OffersModel GetO365Offers()
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("o365-offers/all", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365OffersModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// Uses _ObjectToJSONString from the base class instead of JsonConvert with the local
        /// settings, so the body may be serialized differently from other calls.
        /// </summary>
        public O365CustomerListModel GetO365Customers(O365CustomerModel customer)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = PostDataAsync("o365-organization/o365-customers/get", null, _ObjectToJSONString(customer)).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<O365CustomerListModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// Sends the same customer model as the lookup call, but to the import path, and returns
        /// only a status.
        /// </summary>
        public StatusModel ImportO365Customers(O365CustomerModel offersModel)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var dataJson = JsonConvert.SerializeObject(offersModel, serializerSettings);
            var response = PostDataAsync("o365-organization/o365-customers/import", null, dataJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// Sends the whole offers collection but parses the reply as a single offer model.
        /// </summary>
        public Office365OfferModel AddUpdateOffice365Offers(Office365OffersModel offersModel)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var dataJson = JsonConvert.SerializeObject(offersModel, serializerSettings);
            var response = PostDataAsync("o365-offers/import", null, dataJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365OfferModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// A GET with no input that the path names as a billing-cycle update, so it may change
        /// state on the backend each time it is called.
        /// </summary>
        public StatusModel UpdateSkuBillingCycle()
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("o365-offers/update/billing-cycle", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// offerId is concatenated into the path unescaped, so characters such as '/' or '?' in it
        /// change the URL that is requested.
        /// </summary>
        public StatusModel DeleteOffice365Offers(string offerId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("o365-offers/" + offerId + "/delete", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// Like the customer lookup, this serializes through _ObjectToJSONString rather than the
        /// local settings.
        /// </summary>
        public SharePointOnlineWebTemplateListModel GetSharePointWebTemplates(SharePointGetWebTemplateModel template)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = PostDataAsync("o365-sharepoint/getwebtemplates", null, _ObjectToJSONString(template)).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<SharePointOnlineWebTemplateListModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// The four settings getters each pair with an update method below that posts the same
        /// model type back.
        /// </summary>
        public Office365SkypeDashboardModel GetSkypeOrganizationDetails(int organizationId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("o365-organization/skype/details/" + organizationId, null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365SkypeDashboardModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
        public Office365SkypeMeetingConfigModel GetSkypeOrganizationMeetingSettings(int organizationId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("o365-organization/skype/settings/meeting/" + organizationId, null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365SkypeMeetingConfigModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        public Office365SkypePrivacyConfigModel GetSkypeOrganizationPrivacySettings(int organizationId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("o365-organization/skype/settings/privacy/" + organizationId, null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365SkypePrivacyConfigModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        public Office365SkypePushNotificationConfigModel GetSkypeOrganizationPushNotificationSettings(int organizationId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("o365-organization/skype/settings/push-notification/" + organizationId, null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365SkypePushNotificationConfigModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        public Office365SkypeFederationSettingsModel GetSkypeOrganizationFederationSettings(int organizationId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("o365-organization/skype/settings/federation/" + organizationId, null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365SkypeFederationSettingsModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// The settings model is posted whole, so fields left at their defaults are sent too.
        /// </summary>
        public StatusModel UpdateSkypeOrganizationMeetingSettings(Office365SkypeMeetingConfigModel skype)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var orgJson = JsonConvert.SerializeObject(skype, serializerSettings);
            var response = PostDataAsync("o365-organization/skype/settings/meeting/update", null, orgJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        public StatusModel UpdateSkypeOrganizationPrivacySettings(Office365SkypePrivacyConfigModel skype)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var orgJson = JsonConvert.SerializeObject(skype, serializerSettings);
            var response = PostDataAsync("o365-organization/skype/settings/privacy/update", null, orgJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
        public StatusModel UpdateSkypeOrganizationPushNotificationSettings(Office365SkypePushNotificationConfigModel skype)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var orgJson = JsonConvert.SerializeObject(skype, serializerSettings);
            var response = PostDataAsync("o365-organization/skype/settings/push-notification/update", null, orgJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
        public StatusModel UpdateSkypeOrganizationFederationSettings(Office365SkypeFederationSettingsModel skype)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var orgJson = JsonConvert.SerializeObject(skype, serializerSettings);
            var response = PostDataAsync("o365-organization/skype/settings/federation/update", null, orgJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// Returns only a status; any details of the transferred organization must be fetched
        /// separately.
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

        /// <summary>
        /// Takes no organization id, so the notification settings it reads are not scoped to one
        /// organization.
        /// </summary>
        public ConfigurationItemsModel GetO365NotificatinSettings()
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("o365-organization/notification-settings/get", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<ConfigurationItemsModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// The input model type differs from the one the getter returns, so a fetched settings
        /// object cannot be posted back as it is.
        /// </summary>
        public StatusModel UpdateO365NotiSettings(ConfigurationItemsInputModel settings)
        {

            var serializerSettings = _GetJSONSerializerSettings();
            var dataJson = JsonConvert.SerializeObject(settings, serializerSettings);
            var response = PostDataAsync("o365-organization/notification-settings/update", null, dataJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// Takes no input; the reply model holds whatever URL the backend returns.
        /// </summary>
        public O365ResellerRelationshipUrlModel GetResellerRelationshipUrl()
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync("o365-organization/reseller-url", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<O365ResellerRelationshipUrlModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
    }
}
