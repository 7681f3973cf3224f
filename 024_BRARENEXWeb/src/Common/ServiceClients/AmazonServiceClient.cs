using Newtonsoft.Json;
using BRARENEX.Web.Models.Amazon;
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
    //Amazon Service Client
    public class AmazonServiceClient : ServiceClientBase
    {
        /// <summary>
        /// gets the Amazon Details
        /// </summary>
        /// <param name="input"></param>
        /// <returns>Amazon Details</returns>
        public AmazonDetailsModel GetAmazonSettings(AmazonModel input)
        {
            // The account settings are posted as a body rather than passed in the query, so the
            // whole input model travels to the backend.
            var result = HTTPPostASync<AmazonModel, AmazonDetailsModel>("AmazonAccount/GetAmazonSettings", input);
            return result;
        }

        /// <summary>
        /// Gets all Amazon OS Templates
        /// </summary>
        /// <param name="input"></param>
        /// <returns>All Amazon OS Templates</returns>
        public CloudOsTemplatesModel GetAllAmazonOsTemplates(CloudOsTemplateSearchModel input)
        {
            // The search's set values go into the query of a GET.
            var uri = new System.UriBuilder(APIUrl + Constants.SERVICE_CLIENT_AMAZON_OS_TEMPLATES_URL);
            BRARENEX.Common.HttpRequest.HttpClient<CloudOsTemplateSearchModel>.AddFilterParams(ref uri, input);
            var result = Get<CloudOsTemplatesModel>(uri.Uri.ToString());
            return result;
        }

        /// <summary>
        /// Add an Amazon OS Template
        /// </summary>
        /// <param name="osTemplate"></param>
        /// <returns>Amazon OSTemplate</returns>
        public CloudOsTemplateModel AddAmazonOsTemplate(CloudOsTemplateModel osTemplate)
        {
            var result = HTTPPostASync<CloudOsTemplateModel, CloudOsTemplateModel>(Constants.SERVICE_CLIENT_AMAZON_OS_TEMPLATES_URL, osTemplate);
            return result;
        }

        /// <summary>
        /// Update an Amazon Os Template
        /// </summary>
        /// <param name="osTemplate"></param>
        /// <returns>Amazon Os Template</returns>
        public CloudOsTemplateModel UpdateAmazonOsTemplate(CloudOsTemplateModel osTemplate)
        {
            var result = Client.PutAsJsonAsync(Constants.SERVICE_CLIENT_AMAZON_OS_TEMPLATES_URL + "/" + osTemplate.CloudOsTemplateId, osTemplate).Result.Content.ReadAsAsync<CloudOsTemplateModel>().Result;
            return result;
        }

        /// <summary>
        /// Deletes an Amazon OS Template
        /// </summary>
        /// <param name="osTemplateId"></param>
        /// <returns>Status</returns>
        public StatusModel DeleteAmazonOsTemplate(int osTemplateId)
        {
            // The id is the route's last segment and no body is sent.
            var result = Client.DeleteAsync(Constants.SERVICE_CLIENT_AMAZON_OS_TEMPLATES_URL + "/" + osTemplateId).Result.Content.ReadAsAsync<StatusModel>().Result;
            return result;
        }

        /// <summary>
        /// Gets Amazon OsTemplate Details
        /// </summary>
        /// <param name="osTemplateId"></param>
        /// <returns>Amazon OsTemplate Details</returns>
        public CloudOsTemplateModel GetAmazonOsTemplateDetails(int osTemplateId)
        {
            var result = Get<CloudOsTemplateModel>(Constants.SERVICE_CLIENT_AMAZON_OS_TEMPLATES_URL + "/" + osTemplateId);
            return result;
        }

        /// <summary>
        /// Gets Amazon VHD Details
        /// </summary>
        /// <returns>Amazon VHD Details</returns>
        public VHDDetailsModel GetDiskDetails(int osTemplateId)
        {
            // The lookup is keyed by the template id, not a disk id, so a template must exist
            // before its disk details can be read.
            var result = Get<VHDDetailsModel>(Constants.SERVICE_CLIENT_AMAZON_OS_TEMPLATES_URL + "/" + osTemplateId + "/inpect-disk");
            return result;
        }
    }
}
