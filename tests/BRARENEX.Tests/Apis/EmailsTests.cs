using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Stubs.Smtp;
using BRARENEX.Stubs.TicketService;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Helper;
using BRARENEX.Workflow.Apis.Transactions.Helper.Emails;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// Outgoing mail through the back end's routes against PostgreSQL and an SMTP stand-in: the
    /// host's delivery settings and a template edited, a test mail and a ticket's mail sent and
    /// logged, one resent and one deleted; and how a template's tags are filled.
    /// </summary>
    public class EmailsTests : IDisposable
    {
        private const int SmtpPort = 2626;
        private static readonly string MailFolder = Path.Combine(Path.GetTempPath(), "brarenex-tests-mail");
        private static SmtpStandIn _smtp;
        private readonly TicketServiceStandIn _ticketService = new TicketServiceStandIn("http://127.0.0.1:18596/");

        public EmailsTests()
        {
            if (_smtp == null)
            {
                _smtp = new SmtpStandIn(IPAddress.Loopback, SmtpPort, MailFolder);
                _smtp.Start();
            }
            foreach (var file in Directory.GetFiles(MailFolder))
            {
                File.Delete(file);
            }
            SupportApi.AddCustomers();
            _ticketService.Start();
            SupportApi.Sql(@"CREATE TABLE IF NOT EXISTS ""emailtests_saved"" AS SELECT * FROM ""emailtemplate"";
                             CREATE TABLE IF NOT EXISTS ""emailtests_delivery"" AS SELECT * FROM ""emaildeliverysettings""");
        }

        public void Dispose()
        {
            SupportApi.Sql(@"UPDATE ""emailtemplate"" t SET ""body"" = s.""body"" FROM ""emailtests_saved"" s WHERE s.""emailtemplateid"" = t.""emailtemplateid"";
                             DELETE FROM ""emaildeliverysettings""; INSERT INTO ""emaildeliverysettings"" SELECT * FROM ""emailtests_delivery"";
                             DROP TABLE ""emailtests_saved""; DROP TABLE ""emailtests_delivery"";
                             DELETE FROM ""email""; DELETE FROM ""emailtype""");
            _ticketService.Stop();
            SupportApi.RemoveCustomers();
        }

        private static string[] Mails()
        {
            return Directory.GetFiles(MailFolder).OrderBy(f => f).Select(File.ReadAllText).ToArray();
        }

        [Fact]
        public async Task Mail_goes_out_with_the_settings_and_template_saved_and_is_logged_resent_and_deleted()
        {
            using (var server = SupportApi.CreateServer())
            {
                await server.Send(HttpMethod.Post, "panel-email-conf/mail-deilvery-settings", SupportApi.Admin,
                    new JObject { ["MailDeliveryType"] = "SMTP_DELIVERY", ["SmtpServer"] = "", ["SmtpPort"] = SmtpPort }, HttpStatusCode.BadRequest);
                await server.Send(HttpMethod.Post, "panel-email-conf/mail-deilvery-settings", SupportApi.Admin, new JObject
                {
                    ["MailDeliveryType"] = "SMTP", ["SmtpServer"] = "127.0.0.1", ["SmtpPort"] = SmtpPort, ["FromAddress"] = "panel@example.test"
                });
                Assert.Equal(SmtpPort, (int)(await server.Send(HttpMethod.Get, "panel-email-conf/mail-deilvery-settings", SupportApi.Admin))["SmtpPort"]);

                var templates = await server.Send(HttpMethod.Get, "panel-email-conf/email-templates?SystemName=TroubleTicket", SupportApi.Admin);
                var templateId = (int)Assert.Single(templates["EmailTemplateList"])["EmailTemplateId"];
                await server.Send(HttpMethod.Put, "panel-email-conf/email-templates/" + templateId, SupportApi.Admin,
                    new JObject { ["DisplayName"] = "Trouble ticket", ["Body"] = "<p>{{ticket_title}} is {{ticket_status}}</p>" });

                await server.Send(HttpMethod.Post, "panel-email-conf/mail-deilvery-settings/test", SupportApi.Admin, new JObject
                {
                    ["ToEmailAddress"] = "someone@example.test", ["MailDeliveryType"] = "SMTP", ["SmtpServer"] = "127.0.0.1", ["SmtpPort"] = SmtpPort, ["FromAddress"] = "panel@example.test"
                });
                Assert.Contains("someone@example.test", Assert.Single(Mails()));

                // a ticket opened with a mail goes to the host through the edited template
                await server.Send(HttpMethod.Post, "tickets", SupportApi.Customer, new JObject
                {
                    ["Subject"] = "Site down", ["Details"] = "The site is down", ["Category"] = "Technical", ["SendEmail"] = true
                });
                var ticketMail = Mails().Last();
                Assert.Contains("admin@localhost", ticketMail);
                Assert.Contains("Site down is Open", ticketMail);

                var log = await server.Send(HttpMethod.Get, "panel-email-conf/emails", SupportApi.Admin);
                Assert.Equal(2, (int)log["TotalRecords"]);
                var logged = log["Emails"].Single(e => (string)e["EmailType"] == "TroubleTicket");
                Assert.True((bool)logged["EmailStatus"]);
                var emailId = (int)logged["EmailId"];

                var resent = await server.Send(HttpMethod.Put, "panel-email-conf/emails/" + emailId + "/resend", SupportApi.Admin);
                Assert.Equal("Success", (string)resent["StatusCode"]);
                Assert.Equal(3, Mails().Length);
                Assert.Equal(1, (int)(await server.Send(HttpMethod.Get, "panel-email-conf/emails/" + emailId, SupportApi.Admin))["RetryCount"]);

                await server.Send(HttpMethod.Delete, "panel-email-conf/emails/" + emailId, SupportApi.Admin);
                Assert.Equal(1, (int)(await server.Send(HttpMethod.Get, "panel-email-conf/emails", SupportApi.Admin))["TotalRecords"]);
            }
        }

        [Fact]
        public async Task The_mail_service_sends_the_unsent_mails_and_marks_them_sent()
        {
            using (var server = SupportApi.CreateServer())
            {
                await server.Send(HttpMethod.Post, "panel-email-conf/mail-deilvery-settings", SupportApi.Admin, new JObject
                {
                    ["MailDeliveryType"] = "SMTP", ["SmtpServer"] = "127.0.0.1", ["SmtpPort"] = SmtpPort, ["FromAddress"] = "panel@example.test"
                });
                SupportApi.Sql(@"INSERT INTO ""email"" (""toaddress"", ""emailsubject"", ""emailbody"", ""sent"", ""dateadded"") VALUES
                                 ('one@example.test', 'First', 'one', false, now()), ('two@example.test', 'Second', 'two', false, now()),
                                 ('old@example.test', 'Sent', 'old', true, now())");

                var status = new EmailServicesTransaction(new EmailsTransaction(), new DbErrorLogTransaction(), new EmailHelperTransaction()).SendEmails();

                Assert.True(status.IsSuccess);
                var mails = Mails();
                Assert.Equal(2, mails.Length);
                Assert.Contains(mails, m => m.Contains("one@example.test"));
                Assert.DoesNotContain(mails, m => m.Contains("old@example.test"));
                Assert.All((await server.Send(HttpMethod.Get, "panel-email-conf/emails", SupportApi.Admin))["Emails"], e => Assert.True((bool)e["EmailStatus"]));
            }
        }

        [Fact]
        public void A_templates_sections_are_kept_dropped_or_repeated_by_the_mail_data()
        {
            var body = "{{domain_name}}<!--ftp_start-->[{{ftpuser_name}}]<!--ftp_end--><!--mail_start-->[{{maildomain_name}}]<!--mail_end-->";
            var filled = new EmailHelperTransaction().ReplaceTempleteTags(body, 1, new DomainCreation
            {
                DomainName = "example.test",
                FtpProperties = new FtpProp { FtpUserName = "ftp1" }
            });
            Assert.Equal("example.test[ftp1]", filled);

            var password = new EmailHelperTransaction().ReplaceTempleteTags(
                "{{login_name}}{{details_start_get_password}}/{{login_password}}{{details_end_get_password}}{{details_start_forgot_password}}!{{details_end_forgot_password}}",
                1, new UserPassword { LoginName = "ann", Password = "secret", ForgotPassword = false });
            Assert.Equal("ann/secret", password);
        }
    }
}
