/*
 * Holds a website's dedicated SSL certificate settings on top of the shared template model; only
 * CertificatePath carries a required-style attribute, and the enabled flag is a plain bool.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Web.Attributes;
using BRARENEX.Web.Attributes.Validation;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Website
{
    public class DedicatedSslModel : TemplateModel
    {
        public int SslId { get; set; }
        public int WebsiteId { get; set; }
        public string CertificateType { get; set; }
        [LocalizedRequired("website-dashboard", "JS33")]
        public string CertificatePath { get; set; }
        public bool IsDedicatedSslEnabled { get; set; }

    }
}
