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
        /// Caption is private and never assigned here, so MaildomainStatus throws unless it is set
        /// before the getter runs.
        /// </summary>
        private Web.Common.Localizer.CaptionDelegate Caption { get; set; }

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
        /// Derived only from IsVerified: false gives the "install-configure64" caption, true gives
        /// "installed64".
        /// </summary>
        public string MaildomainStatus
        {
            get { return !IsVerified ? Caption("add-office365maildomain", "install-configure64") : Caption("add-office365maildomain", "installed64"); }
        }
    }
}
