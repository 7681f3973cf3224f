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
