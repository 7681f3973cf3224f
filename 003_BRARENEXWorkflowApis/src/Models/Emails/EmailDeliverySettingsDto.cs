/*
 * Holds one user's mail delivery settings: SMTP server, port, SSL and authentication switches,
 * credentials and sender address. It also inherits the fields of StatusDto.
 */
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Emails
{
    public class EmailDeliverySettingsDto : StatusDto
    {
        #region Public properties

        public int MailDeliverySettingsId { get; set; }
        public int UserId { get; set; }
        public int SmtpPort { get; set; }
        public bool SmtpAuthentication { get; set; }
        public bool EnableSsl { get; set; }
        public string MailDeliveryType { get; set; }
        public string DnsServer { get; set; }
        public string SmtpServer { get; set; }
        public string AuthUser { get; set; }

        /// <summary>
        /// AuthPassword is the only property here that carries the project's Encrypt attribute.
        /// </summary>
        [Encrypt]
        public string AuthPassword { get; set; }

        public string FromAddress { get; set; }

        #endregion Public properties
    }
}
