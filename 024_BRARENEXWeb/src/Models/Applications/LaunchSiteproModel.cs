/*
 * Carries a website's numeric identifier and name for a launch view, with the name marked by a
 * localized required-field attribute.
 */
using BRARENEX.Common.Constants;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.Applications
{
    public class LaunchSiteproModel : TemplateModel
    {
        public int WebsiteId { get; set; }

        [LocalizedRequired("applications", "JS1")]
        public string WebsiteName { get; set; }
    }
}
