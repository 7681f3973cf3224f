/*
 * Describes a custom error page for one website, chosen by WebsiteId and HttpError. The previous
 * Type and Contents are kept in OldType and OldContents beside the new values.
 */
using AutoMapper;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class CustomErrorDto : StatusDto
    {
        public int WebsiteId { get; set; }
        public string WebsiteName { get; set; }
        public string HttpError { get; set; }
        public string Type { get; set; }
        public string Contents { get; set; }

        /// <summary>
        /// Json.NET leaves this property out of the output when it is null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string WebserverConfigFile { get; set; }
        public string OldType { get; set; }
        public string OldContents { get; set; }
    }
}
