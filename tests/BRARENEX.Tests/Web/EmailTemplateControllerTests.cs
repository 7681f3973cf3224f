using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.EmailTemplates;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's e-mail templates through EmailTemplateServiceClient and SettingsServiceClient to a
    /// listener standing in for the back end: a template opened and saved, and the list's languages.
    /// </summary>
    public class EmailTemplateControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        private const string Languages = "{\"Languages\":[{\"LanguageId\":1,\"LanguageName\":\"en-US\",\"LanguageDisplayName\":\"English\",\"LanguageStatus\":true},"
            + "{\"LanguageId\":2,\"LanguageName\":\"de-DE\",\"LanguageDisplayName\":\"Deutsch\",\"LanguageStatus\":true},"
            + "{\"LanguageId\":3,\"LanguageName\":\"fr-FR\",\"LanguageDisplayName\":\"Francais\",\"LanguageStatus\":false}]}";

        private const string Templates = "{\"EmailTemplateList\":[{\"EmailTemplateId\":4,\"DisplayName\":\"Trouble ticket\",\"SystemName\":\"TroubleTicket\",\"LanguageId\":1,"
            + "\"Subject\":\"Ticket {{ticket_number}}\",\"Body\":\"<p>{{ticket_title}} is {{ticket_status}}</p>\"}],\"TotalRecords\":1}";

        /// <summary>
        /// Runs the action while the listener answers each call by its method and path (templates
        /// by the query's LanguageId), and gives the calls with their bodies.
        /// </summary>
        private static T Run<T>(Func<T> action, Func<string, string> answer, List<string> calls)
        {
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                Task.Run(() =>
                {
                    try
                    {
                        while (true)
                        {
                            var context = listener.GetContext();
                            var call = context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery;
                            var body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                            lock (calls) calls.Add(body.Length > 0 ? call + " " + body : call);
                            var bytes = Encoding.UTF8.GetBytes(answer(call));
                            context.Response.ContentType = "application/json";
                            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception e) when (e is HttpListenerException || e is InvalidOperationException || e is ObjectDisposedException)
                    {
                    }
                });
                return action();
            }
        }

        private static string BackEndAnswer(string call, string templates)
        {
            if (call.StartsWith("GET /system-entities/languages")) return Languages;
            if (call.StartsWith("GET /panel-email-conf/email-templates")) return templates;
            return "{\"IsSuccess\":true,\"StatusCode\":\"Success\"}";
        }

        [Fact]
        public void A_template_opens_with_its_placeholders_and_missing_languages_and_is_saved_with_its_subject()
        {
            var calls = new List<string>();
            var opened = Run(() => new EmailTemplateController().GetDetails("TroubleTicket"), c => BackEndAnswer(c, Templates), calls);

            var view = Assert.IsType<ViewResult>(opened);
            Assert.Equal("Detail", view.ViewName);
            var details = Assert.IsType<EmailTemplateDetailsModel>(view.Model);
            Assert.Equal("Trouble ticket", details.EmailTemplate.Title);
            Assert.Equal("Ticket {{ticket_number}}", details.EmailTemplate.MailSubject);
            Assert.Equal(new[] { "{{ticket_number}}", "{{ticket_status}}", "{{ticket_title}}" }, details.VariableList);
            Assert.Equal(new[] { "Deutsch", "Francais" }, details.Languages.Select(l => l.Text));
            Assert.True(details.IsDefaultLanguage);
            Assert.Contains("GET /panel-email-conf/email-templates?SystemName=TroubleTicket", calls);

            var template = details.EmailTemplate;
            template.MailSubject = "Your ticket {{ticket_number}}";
            template.MailContent = "<p>{{ticket_title}}</p>";
            calls.Clear();
            var saved = Run(() => new EmailTemplateController().EditEmailTemplate(template), c => BackEndAnswer(c, Templates), calls);

            var put = JObject.Parse(calls.Single(c => c.StartsWith("PUT /panel-email-conf/email-templates/4 ")).Substring("PUT /panel-email-conf/email-templates/4 ".Length));
            Assert.Equal("Your ticket {{ticket_number}}", (string)put["Subject"]);
            Assert.Equal("<p>{{ticket_title}}</p>", (string)put["Body"]);
            Assert.Equal("Trouble ticket", (string)put["DisplayName"]);
            var redirect = Assert.IsType<RedirectToRouteResult>(saved);
            Assert.Equal("Index", redirect.RouteValues["action"]);
            Assert.Equal(1, redirect.RouteValues["languageId"]);

            // delivery settings the back end refuses stay on their page
            var refused = Run(() => new EmailTemplateController().SaveMailDeliverySettings(new BRARENEX.Web.Models.MailSettings.MailDeliverySettingsModel { MailDeliveryType = "SMTP" }),
                c => "{\"IsSuccess\":false}", calls);
            Assert.Equal("MailDeliverySettings", Assert.IsType<ViewResult>(refused).ViewName);
        }

        [Fact]
        public void The_list_starts_on_the_first_offered_language_offers_only_those_and_says_when_a_language_has_no_templates()
        {
            var calls = new List<string>();
            var listed = Run(() => new EmailTemplateController().Index(), c => BackEndAnswer(c, Templates), calls);

            var model = Assert.IsType<EmailTemplatesModel>(Assert.IsType<ViewResult>(listed).Model);
            Assert.Equal(1, model.EmailTemplatesSearch.LanguageId);
            Assert.Equal(new[] { "English", "Deutsch" }, model.EmailTemplatesSearch.Languages.Select(l => l.Name));
            Assert.Equal("TroubleTicket", Assert.Single(model.EmailTemplatesList.PagedEmailTemplates).SystemName);
            Assert.Equal(1, model.EmailTemplatesList.PagerOptions.TotalItemsCount);

            var none = Run(() => new EmailTemplateController().Index(2), c => BackEndAnswer(c, "{\"EmailTemplateList\":[],\"TotalRecords\":0}"), calls);
            Assert.Equal("NoEmailTemplates", Assert.IsType<ViewResult>(none).ViewName);
            Assert.Contains("GET /panel-email-conf/email-templates?LanguageId=2", calls);
        }

        [Fact]
        public void A_test_mail_goes_to_the_back_end_with_the_settings_given_and_the_dialog_tells_whether_it_was_sent()
        {
            var calls = new List<string>();
            var sent = Run(() => new EmailTemplateController().SendEmail("ops@example.test", "panel@example.test", null, null, "127.0.0.1", null, "SMTP", false, false, 2525),
                c => "{\"IsSuccess\":false,\"StatusCode\":\"NotSent\",\"ErrorDesc\":\"Message could not be sent.\"}", calls);

            var model = Assert.IsType<BRARENEX.Web.Models.MailSettings.SendEmailModel>(Assert.IsType<ViewResult>(sent).Model);
            var call = Assert.Single(calls);
            Assert.StartsWith("POST /panel-email-conf/mail-deilvery-settings/test ", call);
            var body = JObject.Parse(call.Substring(call.IndexOf('{')));
            Assert.Equal("ops@example.test", (string)body["ToEmailAddress"]);
            Assert.Equal(2525, (int)body["SmtpPort"]);
            Assert.True((bool)body["SendTestEmail"]);
            Assert.False(model.IsSuccess);
            Assert.Equal("Message could not be sent.", model.ErrorDesc);
        }
    }
}
