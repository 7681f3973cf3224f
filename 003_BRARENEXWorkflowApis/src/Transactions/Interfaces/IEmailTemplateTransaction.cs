/*
 * Declares e-mail template operations (list, read, update, delete) and mail settings. These cover
 * per-template settings, advanced settings per user and template, delivery settings per user, and
 * a send that takes delivery settings.
 */
using BRARENEX.Workflow.Apis.Models.EmailTemplates;
using BRARENEX.Workflow.Apis.Models.MailSetting;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IEmailTemplateTransaction
    {
        EmailTemplatesDto GetAllEmailTemplates(EmailTemplateSearchDto emailTemplateSearch);

        StatusDto UpdateEmailTemplate(EmailTemplateDto emailTemplate);

        StatusDto DeleteEmailTemplate(int emailTemplateId, int apiUserId);

        EmailTemplateDto GetMailTemplateDetails(int emailTemplateId);

        MailSettingsListDto GetEmailTemplatesSettings(MailSettingsSearchDto searchDto);
        /// <summary>
        /// Looks up by user id and template name; defaultOn is optional and is false unless given.
        /// </summary>
        MailSettingsListDto GetAdvanceMailSettings(int userId, string templateName, bool defaultOn = false);
        StatusDto SaveMailSettings(MailSettingsListDto mailSettingsList);
        StatusDto SaveAdvanceMailSettings(AdvanceMailSettingsDto mailSettings);
        StatusDto SaveMailDeliverySettings(MailDeliverySettingsDto mailSettings);
        MailDeliverySettingsDto GetMailDeliverySettings(int userId);
        /// <summary>
        /// Takes delivery settings rather than a message DTO.
        /// </summary>
        StatusDto SendMail(MailDeliverySettingsDto mailSettings);
    }
}
