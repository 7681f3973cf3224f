using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailSetting
{
    /// <summary>
    /// Mail Delivery Settings
    /// </summary>
    public class MailDeliverySettingsDto : StatusDto
    {
        private int _mailDeliverySettingsId;
        private int _userId;
        /// <summary>
        /// An int, so a missing port reads as zero; whether RequiredIf rejects zero depends on that
        /// attribute, which is not part of this class.
        /// </summary>
        private int _smtpPort;
        private bool _smtpAuthentication;
        private bool _enableSsl;
        /// <summary>
        /// Compared as text by the RequiredIf attributes below, so the values "SMTP_DELIVERY" and
        /// "DIRECT_DELIVERY" must match exactly for the conditional rules to apply.
        /// </summary>
        private string _mailDeliveryType;
        private string _dnsServer;
        private string _smtpServer;
        private string _authUser;
        /// <summary>
        /// Marked Encrypt on its property; the field holds the value in whatever form the caller
        /// assigns.
        /// </summary>
        private string _authPassword;
        private string _fromAddress;
        private string _toEmailAddress;
        private string _fromEmailAddress;
        private bool _sendTestEmail;

        /// <summary>
        /// Gets or sets the mail settings identifier.
        /// </summary>
        /// <value>
        /// The mail settings identifier.
        /// </value>
		public int MailDeliverySettingsId
        {
            get => _mailDeliverySettingsId;
            set => _mailDeliverySettingsId = value;
        }

        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        /// <value>
        /// The user identifier.
        /// </value>
		public int UserId
        {
            get => _userId;
            set => _userId = value;
        }

        /// <summary>
        /// Gets or sets the SMTP port.
        /// </summary>
        /// <value>
        /// The SMTP port.
        /// </value>
        [RequiredIf(nameof(MailDeliveryType), Operator.EqualTo, "SMTP_DELIVERY")]
		public int SmtpPort
        {
            get => _smtpPort;
            set => _smtpPort = value;
        }

        /// <summary>
        /// Gets or sets the SMTP authentication.
        /// </summary>
        /// <value>
        /// The SMTP authentication.
        /// </value>
		public bool SmtpAuthentication
        {
            get => _smtpAuthentication;
            set => _smtpAuthentication = value;
        }

        /// <summary>
        /// Gets or sets the enable SSL.
        /// </summary>
        /// <value>
        /// The enable SSL.
        /// </value>
		public bool EnableSsl
        {
            get => _enableSsl;
            set => _enableSsl = value;
        }

        /// <summary>
        /// Gets or sets the type of the mail delivery.
        /// </summary>
        /// <value>
        /// The type of the mail delivery.
        /// </value>
		public string MailDeliveryType
        {
            get => _mailDeliveryType;
            set => _mailDeliveryType = value;
        }

        /// <summary>
        /// Gets or sets the DNS server.
        /// </summary>
        /// <value>
        /// The DNS server.
        /// </value>
        [RequiredIf(nameof(MailDeliveryType), Operator.EqualTo, "DIRECT_DELIVERY")]
		public string DnsServer
        {
            // Required only when MailDeliveryType equals "DIRECT_DELIVERY"; in every other case it
            // may be null.
            get => _dnsServer;
            set => _dnsServer = value;
        }

        /// <summary>
        /// Gets or sets the SMTP server.
        /// </summary>
        /// <value>
        /// The SMTP server.
        /// </value>
        [RequiredIf(nameof(MailDeliveryType), Operator.EqualTo, "SMTP_DELIVERY")]
		public string SmtpServer
        {
            // Required only when MailDeliveryType equals "SMTP_DELIVERY".
            get => _smtpServer;
            set => _smtpServer = value;
        }

        /// <summary>
        /// Gets or sets the authentication user.
        /// </summary>
        /// <value>
        /// The authentication user.
        /// </value>
        [RequiredIf(nameof(SmtpAuthentication), Operator.EqualTo, "1")]
		public string AuthUser
        {
            // The condition compares the bool SmtpAuthentication against the string "1", so
            // whether true matches depends on how RequiredIf converts the value.
            get => _authUser;
            set => _authUser = value;
        }

        /// <summary>
        /// Gets or sets the authentication password.
        /// </summary>
        /// <value>
        /// The authentication password.
        /// </value>
        [Encrypt]
        [RequiredIf(nameof(SmtpAuthentication), Operator.EqualTo, "1")]
        public string AuthPassword
        {
            get => _authPassword;
            // The Encrypt attribute is handled outside this class; the setter itself stores the
            // value unchanged.
            set => _authPassword = value;
        }

        /// <summary>
        /// Gets or sets from address.
        /// </summary>
        /// <value>
        /// From address.
        /// </value>
        [EmailAddress]
		public string FromAddress
        {
            // EmailAddress checks format only when a value is present; null passes, so this field
            // is optional.
            get => _fromAddress;
            set => _fromAddress = value;
        }

        /// <summary>
        /// Gets or sets to email address.
        /// </summary>
        /// <value>
        /// To email address.
        /// </value>
        [RequiredIf("SendTestEmail", Operator.EqualTo, "1")]
        [EmailAddress]
		public string ToEmailAddress
        {
            // Required when SendTestEmail matches "1"; the name is written as a string literal,
            // not nameof, so renaming SendTestEmail would silently break this rule.
            get => _toEmailAddress;
            set => _toEmailAddress = value;
        }

        /// <summary>
        /// Gets or sets from email address.
        /// </summary>
        /// <value>
        /// From email address.
        /// </value>
        [RequiredIf("SendTestEmail", Operator.EqualTo, "1")]
        [EmailAddress]
		public string FromEmailAddress
        {
            // Separate from FromAddress and validated under the same test-mail condition as
            // ToEmailAddress.
            get => _fromEmailAddress;
            set => _fromEmailAddress = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [send test email].
        /// </summary>
        /// <value>
        /// <c>true</c> if [send test email]; otherwise, <c>false</c>.
        /// </value>
		public bool SendTestEmail
        {
            get => _sendTestEmail;
            set => _sendTestEmail = value;
        }
    }
}
