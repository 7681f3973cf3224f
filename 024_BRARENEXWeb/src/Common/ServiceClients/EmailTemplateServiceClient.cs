using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.EmailTemplates;
using BRARENEX.Web.Models.MailSettings;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Resources.Controllers;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Reads and saves the panel's e-mail templates, mail settings and mail delivery settings on
    /// the back end, and sends a test mail.
    /// </summary>
    public class EmailTemplateServiceClient : ServiceClientBase
    {
        public EmailTemplatesModel GetAllEmailTemplates(EmailTemplatesSearchModel model)
        {
            // The search model is sent as the query of a GET.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailTemplateController.GetAllEmailTemplates);
            return HttpRequestHelper<EmailTemplatesModel, EmailTemplatesSearchModel>.Instance.Urlsetting(url, model)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Takes no filter.
        /// </summary>
        public MailSettingsListModel GetEmailTemplatesSettings()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailTemplateController.GetEmailTemplatesSettings);
            return HttpRequestHelper<MailSettingsListModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel SaveMailSettings(MailSettingsListModel mailSettingsList)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailTemplateController.SaveMailSettings);
            return HttpRequestHelper<StatusModel, MailSettingsListModel>.Instance.Urlsetting(url, mailSettingsList)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public StatusModel SaveAdvanceMailSettings(AdvanceMailSettingsModel mailSettings)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailTemplateController.SaveAdvanceMailSettings);
            return HttpRequestHelper<StatusModel, AdvanceMailSettingsModel>.Instance.Urlsetting(url, mailSettings)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// The template name goes in the path.
        /// </summary>
        public MailSettingsListModel GetAdvanceMailSettings(string templateName)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailTemplateController.GetAdvanceMailSettings);
            url.AddParameter("templateName", templateName);
            return HttpRequestHelper<MailSettingsListModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public MailDeliverySettingsModel GetMailDeliverySettings()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailTemplateController.GetMailDeliverySettings);
            return HttpRequestHelper<MailDeliverySettingsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel SaveMailDeliverySettings(MailDeliverySettingsModel mailSettings)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailTemplateController.SaveMailDeliverySettings);
            return HttpRequestHelper<StatusModel, MailDeliverySettingsModel>.Instance.Urlsetting(url, mailSettings)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public StatusModel UpdateEmailTemplate(EmailTemplateModel emailTemplateDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailTemplateController.UpdateEmailTemplate);
            url.AddParameter("emailTemplateId", emailTemplateDetail.EmailTemplateId);
            return HttpRequestHelper<StatusModel, EmailTemplateModel>.Instance.Urlsetting(url, emailTemplateDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public StatusModel DeleteEmailTemplate(int emailTemplateId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailTemplateController.DeleteEmailTemplate);
            url.AddParameter("emailTemplateId", emailTemplateId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        /// <summary>
        /// The templates of a language (0: of every language).
        /// </summary>
        public IList<EmailTemplateModel> GetNotIncludedEmailTemplates(int languageId)
        {
            return GetTemplates(new { LanguageId = languageId });
        }

        /// <summary>
        /// Every template.
        /// </summary>
        public IList<EmailTemplateModel> GetAllTemplates()
        {
            return GetTemplates(new { });
        }

        /// <summary>
        /// The templates of a language (0: of every language) whose display name holds the name given.
        /// </summary>
        public IList<EmailTemplateModel> GetTemplatesByCriteria(int languageId, string emailTemplateName)
        {
            return GetTemplates(new { LanguageId = languageId, DisplayName = emailTemplateName });
        }

        /// <summary>
        /// The template of that system name in a language (0: in the first it is kept in), with the
        /// languages it is kept in; null when there is none.
        /// </summary>
        public EmailTemplateModel GetTemplateByName(string emailTemplateName, int languageId)
        {
            var templates = GetTemplates(new { SystemName = emailTemplateName });
            var template = templates.FirstOrDefault(t => languageId == 0 || t.LanguageId == languageId);
            if (template != null)
            {
                template.AssociatedLanguages = templates.Select(t => t.LanguageId).Distinct().ToList();
            }
            return template;
        }

        /// <summary>
        /// The placeholders ({{name}}) the templates' subjects and bodies hold.
        /// </summary>
        public IList<string> GetEmailTemplateArguments()
        {
            return GetAllTemplates()
                .SelectMany(t => Regex.Matches((t.MailSubject ?? string.Empty) + (t.Body ?? string.Empty), @"\{\{\w+\}\}").Cast<Match>())
                .Select(m => m.Value).Distinct().OrderBy(a => a).ToList();
        }

        /// <summary>
        /// The arguments a template's condition may test: its placeholders' names.
        /// </summary>
        public IList<string> GetEmailTemplateConditionArguments()
        {
            return GetEmailTemplateArguments().Select(a => a.Trim('{', '}')).ToList();
        }

        /// <summary>
        /// What an operator does: its caption (resource key prefix + operator name) with its sign.
        /// </summary>
        public string GetExpressionOperatorInfoDetail(string prefix, string operatorName, string operatorSign)
        {
            return string.Format("{0} ({1})", Localizer.T("email-templates", prefix + operatorName), operatorSign);
        }

        /// <summary>
        /// Saves the settings of one template for the signed-in user.
        /// </summary>
        public StatusModel AddMailSettings(MailSettingsModel mailSettings)
        {
            return SaveMailSettings(new MailSettingsListModel { MailSettings = new List<MailSettingsModel> { mailSettings } });
        }

        /// <summary>
        /// Saves the settings of one template for the signed-in user over those saved before.
        /// </summary>
        public StatusModel UpdateMailSettings(MailSettingsModel mailSettings)
        {
            return SaveMailSettings(new MailSettingsListModel { MailSettings = new List<MailSettingsModel> { mailSettings } });
        }

        /// <summary>
        /// The templates the search given (its properties named as the back end's search) finds.
        /// </summary>
        private IList<EmailTemplateModel> GetTemplates(object search)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailTemplateController.GetAllEmailTemplates);
            var templates = HttpRequestHelper<EmailTemplatesModel, object>.Instance.Urlsetting(url, search)
                                   .HttpMethod(HttpMethod.Get).Run();
            return templates?.EmailTemplateList ?? new List<EmailTemplateModel>();
        }

        /// <summary>
        /// Sends a test mail with the given delivery settings; the status tells whether it was
        /// sent.
        /// </summary>
        public StatusModel SendMail(MailDeliverySettingsModel mailSettings)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailTemplateController.SendMail);
            return HttpRequestHelper<StatusModel, MailDeliverySettingsModel>.Instance.Urlsetting(url, mailSettings)
                                   .HttpMethod(HttpMethod.Post).Run();
        }
    }
}
