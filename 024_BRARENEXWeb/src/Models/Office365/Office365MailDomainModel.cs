using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.Office365
{
    public class Office365MailDomainModel : TemplateModel
    {
        /// <summary>
        /// Caption is private: the panel's localizer, with which MaildomainStatus is worded.
        /// </summary>
        private Web.Common.Localizer.CaptionDelegate Caption { get; set; } = Web.Common.Localizer.CaptionInstance;

        public int MaildomainId { get; set; }
        
        public int OrganizationId { get; set; }
        

        /// <summary>
        /// Only MailDomain is required on the add form; other fields may stay default.
        /// </summary>
        [LocalizedRequired("add-office365maildomain", "JS1")]
        public string MailDomain { get; set; }
        public string OrganizationName { get; set; }

        public bool IsAddConfigure { get; set; }

        public string DnsTxtRecord { get; set; }
        
        public bool IsVerified { get; set; }

        /// <summary>
        /// Whether the organization may not be changed on the form.
        /// </summary>
        public bool IsDisabled { get; set; }

        /// <summary>
        /// The organization the domain is added to, as the form's organization option.
        /// </summary>
        public AyncComboboxDataOptionModel Organization { get; set; }

        /// <summary>
        /// Whether the domain is verified by a DKIM record (selector CmmcDkimSelector) rather than a DNS TXT record.
        /// </summary>
        public bool IsCMMC { get; set; }

        public string CmmcDkimSelector { get; set; }
        /// <summary>
        /// Derived only from IsVerified: false gives the "install-configure64" caption, true gives
        /// "installed64".
        /// </summary>
        public string MaildomainStatus
        {
            get { return !IsVerified ? Caption("add-office365maildomain", "install-configure64") : Caption("add-office365maildomain", "installed64"); }
        }
    }
}
