using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.MailDomain
{
    public class MailBoxModel:TemplateModel
    {
        public int MailBoxId { get; set; }

        public int OwnerId { get; set; }

        public string MailBoxName { get; set; }

        public string MailBoxDisplayName
        {
            get
            {
                // Encoded on every read, so views can print it without encoding again; encoding it
                // a second time would show entities such as &amp;amp; literally.
                return System.Web.HttpUtility.HtmlEncode(MailBoxName);
            }
        }

        public int MailDomainId { get; set; }

        /// <summary>
        /// The detail page's mode (add for a new mailbox).
        /// </summary>
        public BRARENEX.Web.Common.Enums.DetailPageModes Mode { get; set; }

        public string MailDomainName { get; set; }

        [LocalizedRequired("add-user", "JS2")]
        [UIHint("Password")]
        public string Password { get; set; }

        [LocalizedRequired("add-user", "JS15")]
        [EqualTo("Password","add-user", "JS3")]
        [UIHint("Password")]
        public string ConfirmPassword { get; set; }

        /// <summary>
        /// The pattern accepts only digit strings with at least one nonzero digit, so 0 fails and
        /// 10 or 007 pass; it is checked only while CResourceId equals 0.
        /// </summary>
        [RegularExpressionIf("^[0-9]*[1-9][0-9]*$", "CResourceId", Operator.EqualTo,0, "mail-box", "JS7")]
        public int MailBoxSize { get; set; }

        public string ForwardAddress { get; set; }

        public int CResourceId { get; set; }

        public string ProviderName { get; set; }

        public string AccountType { get; set; }

        public bool IsDomainAdmin { get; set; }
    }
}
