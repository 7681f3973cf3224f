/*
 * Describes one parked domain by its own id and a WebsiteId.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System.Web;
namespace BRARENEX.Web.Models.Website
{
    public class ParkedDomainModel : TemplateModel
    {
        public int ParkedDomainId { get; set; }

        /// <summary>
        /// This is the only validated property, using LocalizedRequired with key JS12 in
        /// website-dashboard.
        /// </summary>
        [LocalizedRequired(resourceSetKey: "website-dashboard", key: "JS12")]
        public string ParkedDomainName { get; set; }

        public int WebsiteId { get; set; }

    }
}
