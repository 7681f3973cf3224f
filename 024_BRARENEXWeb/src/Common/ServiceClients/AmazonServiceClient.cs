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
            // The trailing slash in the route is part of the path string; keep it consistent with
            // the Add and Update routes of the same controller.
            var result = HTTPPostASync<CloudOsTemplateSearchModel, CloudOsTemplatesModel>("AmazonOsTemplate/GetAllOsTemplates/", input);
            return result;
        }

        /// <summary>
        /// Add an Amazon OS Template
        /// </summary>
        /// <param name="osTemplate"></param>
        /// <returns>Amazon OSTemplate</returns>
        public CloudOsTemplateModel AddAmazonOsTemplate(CloudOsTemplateModel osTemplate)
        {
            var result = HTTPPostASync<CloudOsTemplateModel, CloudOsTemplateModel>("AmazonOsTemplate/AddOsTemplate/", osTemplate);
            return result;
        }

        /// <summary>
        /// Update an Amazon Os Template
        /// </summary>
        /// <param name="osTemplate"></param>
        /// <returns>Amazon Os Template</returns>
        public CloudOsTemplateModel UpdateAmazonOsTemplate(CloudOsTemplateModel osTemplate)
        {
            var result = HTTPPostASync<CloudOsTemplateModel, CloudOsTemplateModel>("AmazonOsTemplate/UpdateOsTemplate/", osTemplate);
            return result;
        }

        /// <summary>
        /// Deletes an Amazon OS Template
        /// </summary>
        /// <param name="osTemplateId"></param>
        /// <returns>Status</returns>
        public StatusModel DeleteAmazonOsTemplate(int osTemplateId)
        {
            // The id is appended to the query string and no body is sent; an int needs no URL
            // encoding, so a zero or negative id still reaches the backend unchanged.
            var result = HTTPPostASync<StatusModel>("AmazonOsTemplate/DeleteOsTemplate?osTemplateId=" + osTemplateId, null);
            return result;
        }

        /// <summary>
        /// Gets Amazon OsTemplate Details
        /// </summary>
        /// <param name="osTemplateId"></param>
        /// <returns>Amazon OsTemplate Details</returns>
        public CloudOsTemplateModel GetAmazonOsTemplateDetails(int osTemplateId)
        {
            // Reads use POST like every other call here, so the backend route must accept POST for
            // this lookup.
            var result = HTTPPostASync<CloudOsTemplateModel>("AmazonOsTemplate/GetOsTemplateDetails?osTemplateId=" + osTemplateId, null);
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
            var result = HTTPPostASync<VHDDetailsModel>("AmazonOsTemplate/GetDiskDetails?osTemplateId=" + osTemplateId, null);
            return result;
        }
    }
}
