using Newtonsoft.Json;
using BRARENEX.Web.Models.MicrosoftAzure;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Web;
using BRARENEX.Web.Models.Virtualization;
using BRARENEX.Web.Models.CloudVirtualization;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    //Microsoft Azure Service Client
    public class MicrosoftAzureServiceClient : ServiceClientBase
    {
        /// <summary>
        /// gets the Microsoft Azure Details
        /// </summary>
        /// <param name="input"></param>
        /// <returns>Microsoft Azure Details</returns>
        public MicrosoftAzureDetailsModel GetMicrosoftAzureSettings(MicrosoftAzureModel input)
        {
            // Settings are posted as a model body; the result type differs from the input type, so
            // the backend shapes the response.
            var result = HTTPPostASync<MicrosoftAzureModel, MicrosoftAzureDetailsModel>("msazure/details", input);
            return result;
        }

        /// <summary>
        /// Gets Azure Regions
        /// </summary>
        /// <returns>Azure Regions </returns>
        public AzureRegionsModel GetAzureRegions()
        {
            // This overload sends no input at all; the region list depends only on backend state.
            var result = HTTPPostASync<AzureRegionsModel>("MicrosoftAzureAccount/GetAzureRegions");
            return result;
        }

        /// <summary>
        /// Gets Azure OS Template Settings
        /// </summary>
        /// <param name="input"></param>
        /// <returns>Azure OS Template Settings</returns>
        public AzureOsTemplateDetailsModel GetAzureOsTemplateSettings(AzureOsTemplateModel input)
        {
            // This uses a different route than the template CRUD calls below: the server role's
            // id goes in the path and the body only supplies Action.
            var result = HTTPPostASync<AzureOsTemplateModel, AzureOsTemplateDetailsModel>("msazure/" + input.ServerRoleId + "/ostemplate/details", input);
            return result;
        }

        /// <summary>
        /// Gets all Azure OS Templates
        /// </summary>
        /// <param name="input"></param>
        /// <returns>All Azure OS Templates</returns>
        public CloudOsTemplatesModel GetAllAzureOsTemplates(CloudOsTemplateSearchModel input)
        {
            // Amazon and Azure share CloudOsTemplateSearchModel and CloudOsTemplatesModel; changes
            // to those models affect both clients.
            var result = HTTPPostASync<CloudOsTemplateSearchModel, CloudOsTemplatesModel>("MicrosoftAzureOsTemplate/GetAllOsTemplates/", input);
            return result;
        }

        /// <summary>
        /// Add Azure OS Template
        /// </summary>
        /// <param name="osTemplate"></param>
        /// <returns>Azure OSTemplate</returns>
        public CloudOsTemplateModel AddAzureOsTemplate(CloudOsTemplateModel osTemplate)
        {
            // The saved template is returned, so callers should use the result rather than their
            // own input for backend-assigned values.
            var result = HTTPPostASync<CloudOsTemplateModel, CloudOsTemplateModel>("msazure/os-templates", osTemplate);
            return result;
        }

        /// <summary>
        /// Update Azure OSTemplate
        /// </summary>
        /// <param name="osTemplate"></param>
        /// <returns>Azure OSTemplate</returns>
        public CloudOsTemplateModel UpdateAzureOsTemplate(CloudOsTemplateModel osTemplate)
        {
            var result = HTTPPostASync<CloudOsTemplateModel, CloudOsTemplateModel>("MicrosoftAzureOsTemplate/UpdateOsTemplate/", osTemplate);
            return result;
        }

        /// <summary>
        /// Delete Azure OSTemplate
        /// </summary>
        /// <param name="osTemplateId"></param>
        /// <returns>Deletion Status</returns>
        public StatusModel DeleteAzureOsTemplate(int osTemplateId)
        {
            // As with the Amazon client, the id goes in the query string with a null body, so the
            // controller must bind it from the URL.
            var result = HTTPPostASync<StatusModel>("MicrosoftAzureOsTemplate/DeleteOsTemplate?osTemplateId=" + osTemplateId, null);
            return result;
        }

        /// <summary>
        /// Gets Azure OSTemplate Details
        /// </summary>
        /// <param name="osTemplateId"></param>
        /// <returns>Azure OSTemplate</returns>
        public CloudOsTemplateModel GetAzureOsTemplateDetails(int osTemplateId)
        {
            // Reading details by id posts an empty body; the route must accept POST even though
            // nothing is changed.
            var result = HTTPPostASync<CloudOsTemplateModel>("MicrosoftAzureOsTemplate/GetOsTemplateDetails?osTemplateId=" + osTemplateId, null);
            return result;
        }
            /// <summary>
        /// The usage details the back end keeps for an Office 365 subscription (usage based, consumed
        /// quantity, recurring mode, purchase and expiry dates): GET office365/subscriptions/{subscriptionId}.
        /// </summary>
        public System.Collections.Generic.IEnumerable<BRARENEX.Web.Models.Office365.SubscriptionModel> GetAzureInfos(int subscriptionId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = GetDataAsync(string.Format("office365/subscriptions/{0}", subscriptionId), null).Result;
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return new[] { JsonConvert.DeserializeObject<BRARENEX.Web.Models.Office365.SubscriptionModel>(responseJson, serializerSettings) };
            }
            else throw new System.Exception(response.StatusCode.ToString());
        }
    }
}
