using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// A template's subject through the back end's template routes against PostgreSQL: carried with
    /// its language, saved when given and kept when a save names none.
    /// </summary>
    public class EmailTemplatesTests : IDisposable
    {
        public EmailTemplatesTests()
        {
            SupportApi.Sql(@"CREATE TABLE IF NOT EXISTS ""templatetests_saved"" AS SELECT * FROM ""emailtemplate""");
        }

        public void Dispose()
        {
            SupportApi.Sql(@"UPDATE ""emailtemplate"" t SET ""body"" = s.""body"", ""subject"" = s.""subject"", ""displayname"" = s.""displayname""
                             FROM ""templatetests_saved"" s WHERE s.""emailtemplateid"" = t.""emailtemplateid""; DROP TABLE ""templatetests_saved""");
        }

        [Fact]
        public async Task A_templates_subject_is_saved_when_given_and_kept_when_a_save_names_none()
        {
            using (var server = SupportApi.CreateServer())
            {
                var template = Assert.Single((await server.Send(HttpMethod.Get, "panel-email-conf/email-templates?SystemName=UserPassword", SupportApi.Admin))["EmailTemplateList"]);
                Assert.Equal(1, (int)template["LanguageId"]);
                var path = "panel-email-conf/email-templates/" + (int)template["EmailTemplateId"];

                await server.Send(HttpMethod.Put, path, SupportApi.Admin, new JObject { ["DisplayName"] = "User password", ["Subject"] = "Your login {{login_name}}", ["Body"] = "<p>{{login_name}}</p>" });
                await server.Send(HttpMethod.Put, path, SupportApi.Admin, new JObject { ["DisplayName"] = "User password", ["Body"] = "<p>{{login_name}}!</p>" });

                var saved = Assert.Single((await server.Send(HttpMethod.Get, "panel-email-conf/email-templates?SystemName=UserPassword", SupportApi.Admin))["EmailTemplateList"]);
                Assert.Equal("Your login {{login_name}}", (string)saved["Subject"]);
                Assert.Equal("<p>{{login_name}}!</p>", (string)saved["Body"]);
            }
        }
    }
}
