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
            // The answer's Status is the back end's text (Success when Azure takes the account), not
            // a StatusModel: it gives IsSuccess.
            var answer = HTTPPostASync<MicrosoftAzureModel, Newtonsoft.Json.Linq.JObject>("msazure/details", input) ?? new Newtonsoft.Json.Linq.JObject();
            var status = (string)answer["Status"];
            answer.Remove("Status");
            var result = answer.ToObject<MicrosoftAzureDetailsModel>();
            result.IsSuccess = status == "Success";
            return result;
        }

        /// <summary>
        /// Gets Azure Regions
        /// </summary>
        /// <returns>Azure Regions </returns>
        public AzureRegionsModel GetAzureRegions()
        {
            // This overload sends no input at all; the region list depends only on backend state.
            // The answer's Status is the back end's text (the regions, comma separated), not a
            // StatusModel, so it is left out of the model.
            var answer = Get<Newtonsoft.Json.Linq.JObject>("msazure/regions") ?? new Newtonsoft.Json.Linq.JObject();
            answer.Remove("Status");
            var result = answer.ToObject<AzureRegionsModel>();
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
            // The answer's Status is the back end's text (Success when Azure offers the image), not
            // a StatusModel: it gives IsSuccess.
            var answer = HTTPPostASync<AzureOsTemplateModel, Newtonsoft.Json.Linq.JObject>("msazure/" + input.ServerRoleId + "/ostemplate/details", input) ?? new Newtonsoft.Json.Linq.JObject();
            var status = (string)answer["Status"];
            answer.Remove("Status");
            var result = answer.ToObject<AzureOsTemplateDetailsModel>();
            result.IsSuccess = status == "Success";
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
            // The search's set values go into the query of a GET.
            var uri = new System.UriBuilder(APIUrl + Constants.SERVICE_CLIENT_AZURE_OS_TEMPLATES_URL);
            BRARENEX.Common.HttpRequest.HttpClient<CloudOsTemplateSearchModel>.AddFilterParams(ref uri, input);
            var result = Get<CloudOsTemplatesModel>(uri.Uri.ToString());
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
            // The back end sends no success flag: the outcome is the answer's status.
            var result = SendStatus<CloudOsTemplateModel>(HttpMethod.Post, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(APIUrl, Constants.SERVICE_CLIENT_AZURE_OS_TEMPLATES_URL), osTemplate);
            return result;
        }

        /// <summary>
        /// Update Azure OSTemplate
        /// </summary>
        /// <param name="osTemplate"></param>
        /// <returns>Azure OSTemplate</returns>
        public CloudOsTemplateModel UpdateAzureOsTemplate(CloudOsTemplateModel osTemplate)
        {
            var result = SendStatus<CloudOsTemplateModel>(HttpMethod.Put, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(APIUrl, Constants.SERVICE_CLIENT_AZURE_OS_TEMPLATES_URL + "/" + osTemplate.CloudOsTemplateId), osTemplate);
            return result;
        }

        /// <summary>
        /// Delete Azure OSTemplate
        /// </summary>
        /// <param name="osTemplateId"></param>
        /// <returns>Deletion Status</returns>
        public StatusModel DeleteAzureOsTemplate(int osTemplateId)
        {
            // The id is the route's last segment and no body is sent.
            var result = SendStatus<StatusModel>(HttpMethod.Delete, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(APIUrl, Constants.SERVICE_CLIENT_AZURE_OS_TEMPLATES_URL + "/" + osTemplateId));
            return result;
        }

        /// <summary>
        /// Gets Azure OSTemplate Details
        /// </summary>
        /// <param name="osTemplateId"></param>
        /// <returns>Azure OSTemplate</returns>
        public CloudOsTemplateModel GetAzureOsTemplateDetails(int osTemplateId)
        {
            var result = Get<CloudOsTemplateModel>(Constants.SERVICE_CLIENT_AZURE_OS_TEMPLATES_URL + "/" + osTemplateId);
            return result;
        }
        /// <summary>
        /// The image choices (publishers, offers, SKUs, versions) the back end gives for an Azure region.
        /// </summary>
        public AzureOsTemplateDetailsModel GetAllImagesExtendedData(string location)
        {
            // The route takes a server role id that the back end's lookup does not read.
            return GetAzureOsTemplateSettings(new AzureOsTemplateModel { ServerRoleId = 1, Location = location });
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
