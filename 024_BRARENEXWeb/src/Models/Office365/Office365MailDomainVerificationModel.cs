using System.Web;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Office365
{
    /// <summary>
    /// Pairs a mail domain id with the key to check against its DNS TXT record.
    /// </summary>
    public class Office365MailDomainVerificationModel : TemplateModel
    {
        public int MaildomainId { get; set; }
        public string VerificationKey { get; set; }
    }
}
