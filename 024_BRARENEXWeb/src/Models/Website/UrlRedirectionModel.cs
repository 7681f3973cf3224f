/*
 * Holds a website's redirection and default-document settings on top of TemplateModel; all five
 * flags start false and the three strings start null.
 */
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Attributes.Validation;
using System.Web;

namespace BRARENEX.Web.Models.Website
{
    public class UrlRedirectionModel : TemplateModel
    {
        public int WebsiteId { get; set; }
        public string RedirectUrl { get; set; }
        public string ServerType { get; set; }
        public string DefaultDoc { get; set; }
        /// <summary>
        /// This flag and RedirectUrl are set separately, and nothing here requires a URL when the
        /// flag is true.
        /// </summary>
        public bool EnableRedirectUrl { get; set; } = false;
        public bool RedirectClientExact { get; set; } = false;
        public bool RedirectClientBelow { get; set; } = false;
        public bool RedirectClientPermanent { get; set; } = false;
        public bool EnableDefaultDoc { get; set; } = false;
    }
}
