/*
 * Holds a user's mail delivery settings for a view as plain properties, with no logic of its own.
 * Its RequiredIf rules each name one of three sibling switches: MailDeliveryType,
 * SmtpAuthentication or SendTestEmail. The unnumbered SmtpUsername and SmtpPassword are
 * JSON-ignored aliases that read and write AuthUser and AuthPassword, so each pair shares one
 * stored value.
 */
namespace BRARENEX.Web.Models.MailSettings
{
    using BRARENEX.Web.Attributes.Validation;
    using BRARENEX.Web.Attributes.Validation.Enums;
    using BRARENEX.Web.Models.Shared;
    using System.ComponentModel.DataAnnotations;

    public class MailDeliverySettingsModel : TemplateModel
    {
        public int MailDeliverySettingsId { get; set; }

        public int UserId { get; set; }

        public string MailDeliveryType { get; set; }

        /// <summary>
        /// SmtpPort and SmtpServer name the "SMTP_DELIVERY" value. Being a non-nullable int,
        /// SmtpPort holds 0 when never set.
        /// </summary>
        [RequiredIf("MailDeliveryType", Operator.EqualTo, "SMTP_DELIVERY", "email-templates", "JS1")]
        public int SmtpPort { get; set; }

        public bool SmtpAuthentication { get; set; }

        public bool EnableSsl { get; set; }

        /// <summary>
        /// DnsServer alone names "DIRECT_DELIVERY", so each delivery type is tied to its own server
        /// field.
        /// </summary>
        [RequiredIf("MailDeliveryType", Operator.EqualTo, "DIRECT_DELIVERY", "email-templates", "JS3")]
        public string DnsServer { get; set; }

        [RequiredIf("MailDeliveryType", Operator.EqualTo, "SMTP_DELIVERY", "email-templates", "JS4")]
        public string SmtpServer { get; set; }

        [RequiredIf("SmtpAuthentication", Operator.EqualTo, true, "email-templates", "JS5")]
        public string AuthUser { get; set; }

        /// <summary>
        /// AuthUser, AuthPassword and ConfirmPassword all name SmtpAuthentication with true.
        /// </summary>
        [UIHint("Password")]
        [RequiredIf("SmtpAuthentication", Operator.EqualTo, true, "email-templates", "JS6")]
        public string AuthPassword { get; set; }

        public string FromAddress { get; set; }

        [UIHint("Password")]
        [RequiredIf("SmtpAuthentication", Operator.EqualTo, true, "email-templates", "JS7")]
        [EqualTo("AuthPassword", "add-user", "JS3")]
        public string ConfirmPassword { get; set; }

        /// <summary>
        /// FromEmailAddress and ToEmailAddress name SendTestEmail. They are separate from
        /// FromAddress, which carries no rule.
        /// </summary>
        [RequiredIf("SendTestEmail", Operator.EqualTo, true, "email-templates", "JS9")]
        public string FromEmailAddress { get; set; }

        [RequiredIf("SendTestEmail", Operator.EqualTo, true, "email-templates", "JS10")]
        public string ToEmailAddress { get; set; }

        public bool SendTestEmail { get; set; }

        /// <summary>
        /// The SMTP account's name (AuthUser).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string SmtpUsername { get => AuthUser; set => AuthUser = value; }

        /// <summary>
        /// The SMTP account's password (AuthPassword).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string SmtpPassword { get => AuthPassword; set => AuthPassword = value; }
    }
}
