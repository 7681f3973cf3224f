namespace BRARENEX.Workflow.Apis.Transactions
{
    using System.Net.Http;
    using AutoMapper;
    using Common.Constants;
    using BRARENEX.Workflow.Apis.Models.MailSetting;
    using BRARENEX.Workflow.Apis.Transactions.Interfaces;
    using BRARENEX.Workflow.Services;
    using Models.EmailTemplates;
    using Models.Shared;
    using Newtonsoft.Json;
    using System.Net.Mail;
    using DAL;

    /// <summary>
    /// Every member of this class returns null whatever its arguments, so callers of
    /// IEmailTemplateTransaction must handle a null result rather than expect a DTO.
    /// </summary>
    public class EmailTemplateTransaction : TransactionBase, IEmailTemplateTransaction
    {
        #region All EmailTemplates

        public EmailTemplatesDto GetAllEmailTemplates(
            EmailTemplateSearchDto emailTemplateSearch)
        {
            // Null is returned even when emailTemplateSearch is null or matches nothing, so an
            // empty result cannot be told apart from a failed one.
            return null;
        }

        #endregion

        #region Update Email Template

        public StatusDto UpdateEmailTemplate(
            EmailTemplateDto emailTemplate)
        {
            // The returned StatusDto is null, so callers cannot read a status from it.
            return null;
        }

        #endregion

        #region Delete Email Template

        public StatusDto DeleteEmailTemplate(
            int emailTemplateId,
            int apiUserId)
        {
            return null;
        }

        #endregion

        #region Get Email Template Details

        public EmailTemplateDto GetMailTemplateDetails(
            int emailTemplateId)
        {
            return null;
        }

        #endregion

        #region Mail Setting

        public MailSettingsListDto GetEmailTemplatesSettings(
            MailSettingsSearchDto searchDto)
        {
            return null;
        }

        public StatusDto SaveMailSettings(
            MailSettingsListDto mailSettingsList)
        {
            return null;
        }

        public StatusDto SaveAdvanceMailSettings(
            AdvanceMailSettingsDto mailSettings)
        {
            return null;
        }

        public StatusDto SaveMailDeliverySettings(
            MailDeliverySettingsDto mailSettings)
        {
            return null;
        }

        public MailDeliverySettingsDto GetMailDeliverySettings(int userId)
        {
            return null;
        }

        public StatusDto SendMail(MailDeliverySettingsDto mailSettings)
        {
            return null;
        }


        /// <summary>
        /// defaultOn may be omitted and then is false; it has no effect here, since null is
        /// returned either way.
        /// </summary>
        public MailSettingsListDto GetAdvanceMailSettings(int userId, string templateName, bool defaultOn = false)
        {
            return null;
        }

        #endregion
    }
}
