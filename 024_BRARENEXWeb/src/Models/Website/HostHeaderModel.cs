/*
 * Describes one host header for a website, with its IP address and port.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System.Web;
namespace BRARENEX.Web.Models.Website
{
    public class HostHeaderModel : TemplateModel
    {
        /// <summary>
        /// This is the only validated property, using LocalizedRequired with the website-dashboard
        /// resource set and key JS13.
        /// </summary>
        [LocalizedRequired(resourceSetKey: "website-dashboard", key: "JS13")]
        public string HostHeaderName { get; set; }
        public string IpAddress { get; set; }
        public int WebsiteId { get; set; }
        public int Port { get; set; }
    }
}
