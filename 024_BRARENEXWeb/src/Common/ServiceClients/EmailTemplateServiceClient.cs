using BRARENEX.Common.Constants;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.EmailTemplates;
using BRARENEX.Web.Models.MailSettings;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// All calls return null, so templates, settings and send results must be null-checked by
    /// callers.
    /// </summary>
    public class EmailTemplateServiceClient : ServiceClientBase
    {
        public EmailTemplatesModel GetAllEmailTemplates(EmailTemplatesSearchModel model)
        {
            return null;
        }

        /// <summary>
        /// Takes no filter and returns null, not an empty list.
        /// </summary>
        public MailSettingsListModel GetEmailTemplatesSettings()
        {
            return null;
        }

        public StatusModel SaveMailSettings(MailSettingsListModel mailSettingsList)
        {
            return null;
        }

        public StatusModel SaveAdvanceMailSettings(AdvanceMailSettingsModel mailSettings)
        {
            return null;
        }

        /// <summary>
        /// The template name is not used here; an empty or unknown name returns null like any
        /// other.
        /// </summary>
        public MailSettingsListModel GetAdvanceMailSettings(string templateName)
        {
            return null;
        }

        public MailDeliverySettingsModel GetMailDeliverySettings()
        {
            return null;
        }

        public StatusModel SaveMailDeliverySettings(MailDeliverySettingsModel mailSettings)
        {
            return null;
        }

        public StatusModel UpdateEmailTemplate(EmailTemplateModel emailTemplateDetail)
        {
            return null;
        }

        public StatusModel DeleteEmailTemplate(int emailTemplateId)
        {
            return null;
        }

        /// <summary>
        /// A null result here does not show whether a mail was sent, so it cannot be read as
        /// success or failure.
        /// </summary>
        public StatusModel SendMail(MailDeliverySettingsModel mailSettings)
        {
            return null;
        }
    }
}
