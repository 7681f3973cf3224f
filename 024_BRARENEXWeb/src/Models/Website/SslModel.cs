/*
 * Describes one SSL entry of a website by id, name and path, plus an anonymous-access flag.
 */
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.Website
{
    public class SslModel : TemplateModel
    {
        public int SslId { get; set; }
        public int WebsiteId { get; set; }
        /// <summary>
        /// Name and path carry LocalizedRequired; the ids are not validated.
        /// </summary>
        [LocalizedRequired("website-dashboard", "JS32")]
        public string SslName { get; set; }
        [LocalizedRequired("website-dashboard", "JS33")]
        public string SslPath { get; set; }
        public bool AllowAnonymous { get; set; }
    }
}
