/*
 * Carries the fields for editing an existing mailbox, including an optional password change, size,
 * forward address and account type. Validation of Password and ConfirmPassword is conditioned on
 * ChangePassword, and validation of MailBoxSize is conditioned on CResourceId.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.MailDomain
{
    public class UpdateMailBoxModel:TemplateModel
    {
        public int MailBoxId { get; set; }

        public int OwnerId { get; set; }

        public string MailBoxName { get; set; }

        public int MailDomainId { get; set; }

        public string MailDomainName { get; set; }

        public bool ChangePassword { get; set; }

        [RequiredIf("ChangePassword", "1", "add-user", "JS2")]
        [UIHint("Password")]
        public string Password { get; set; }

        /// <summary>
        /// Besides its RequiredIf condition, EqualTo compares this value with Password.
        /// </summary>
        [RequiredIf("ChangePassword", "1", "add-user", "JS15")]
        [EqualTo("Password","add-user", "JS3")]
        [UIHint("Password")]
        public string ConfirmPassword { get; set; }

        /// <summary>
        /// The pattern accepts only digit strings that contain at least one non-zero digit, so 0
        /// and 000 fail while 50 and 0050 pass; the check is tied to CResourceId equal to 0.
        /// </summary>
        [RegularExpressionIf("^[0-9]*[1-9][0-9]*$", "CResourceId", Operator.EqualTo,0, "mail-box", "JS7")]
        public int MailBoxSize { get; set; }

        public int CResourceId { get; set; }

        public string ProviderName { get; set; }

        public string ForwardAddress { get; set; }

        public string AccountType { get; set; }

        public bool IsDomainAdmin { get; set; }
    }
}
