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

        public string DomainName { get; set; }

        public int OrganizationId { get; set; }

        /// <summary>
        /// Whether the domain is verified by a DKIM record (selector CmmcDkimSelector) rather than a DNS TXT record.
        /// </summary>
        public bool IsCMMC { get; set; }

        public string CmmcDkimSelector { get; set; }

        /// <summary>
        /// The step of the verification the form posts: the DNS TXT record, the DKIM record or the whole domain.
        /// </summary>
        public int IsCMMCStatus { get; set; }

        /// <summary>
        /// The DNS TXT record the domain needs for its verification.
        /// </summary>
        public string DnsTxtRecord { get; set; }
    }
}
