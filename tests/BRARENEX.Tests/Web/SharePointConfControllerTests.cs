using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.SharePointSettingsModel;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's SharePoint languages, site templates and web applications of a server role, asked through
    /// SharePointConfServiceClient of a listener standing in for the back end.
    /// </summary>
    public class SharePointConfControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void The_languages_and_the_templates_of_a_language_are_asked_at_the_SharePoint_server_routes()
        {
            var requests = new List<string>();
            JsonResult locales, templates;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    foreach (var answer in new[] { "{\"SharePointLocales\":[{\"Lcid\":\"1036\",\"DisplayName\":\"French (France)\"}]}", "{\"SharePointWebTemplates\":[{\"TemplateId\":\"STS#0\",\"Name\":\"Site d'équipe\"}]}" })
                    {
                        var context = listener.GetContext();
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                        var body = Encoding.UTF8.GetBytes(answer);
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                var controller = new SharePointConfController();
                locales = controller.GetSharePointServerLocales(3);
                templates = controller.GetSharePointServerWebTemplates(3, 1036);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "GET /sharepoint-server/3/locales", "GET /sharepoint-server/3/locales/1036/web-templates" }, requests);
            Assert.Equal("French (France)", Assert.IsType<SharePointLocaleListModel>(locales.Data).SharePointLocales[0].DisplayName);
            Assert.Equal("STS#0", Assert.IsType<SharePointWebTemplateListModel>(templates.Data).SharePointWebTemplates[0].TemplateId);
        }

        [Fact]
        public void A_users_web_applications_are_read_and_assigned_at_the_back_ends_sharepoint_routes()
        {
            var requests = new List<string>();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    foreach (var answer in new[] { "{\"SharePointUserWebApplications\":[{\"SharePointWebApplicationName\":\"http://sp1\"}]}", "" })
                    {
                        var context = listener.GetContext();
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
                        var body = Encoding.UTF8.GetBytes(answer);
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                var client = new BRARENEX.Web.Common.ServiceClients.SharePointConfServiceClient();
                Assert.Equal("http://sp1", client.GetUserSPWebApplications(3, 5, 7, "jdoe@contoso.example").SharePointUserWebApplications[0].SharePointWebApplicationName);
                Assert.True(client.AssignSPWebApp2User(new AssignSharePointWebApplicationModel { UserId = 5 }).IsSuccess);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "GET /sharepoint/3/web-applications/5?OrganizationId=7&UserName=jdoe%40contoso.example", "POST /sharepoint/web-applications/5/assign" }, requests);
        }

        [Fact]
        public void The_farms_web_applications_are_offered_and_a_users_list_the_back_end_refuses_answers_its_reason()
        {
            JsonResult offered;
            SharePointUserWebApplicationListModel refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    foreach (var (path, status, answer) in new[] { ("/sharepoint-server/3/web-applications", 200, "{\"SharePointWebApplications\":[{\"Name\":\"SharePoint - 80\"}]}"), ("/sharepoint/3/web-applications/5", 404, "{\"error\":{\"message\":\"Invalid Organization ID\"}}") })
                    {
                        var context = listener.GetContext();
                        Assert.Equal(path, context.Request.Url.AbsolutePath);
                        var body = Encoding.UTF8.GetBytes(answer);
                        context.Response.StatusCode = status;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                offered = new SharePointServerController().GetSPWebApplications(3);
                refused = new BRARENEX.Web.Common.ServiceClients.SharePointConfServiceClient().GetUserSPWebApplications(3, 5);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal("SharePoint - 80", (string)Newtonsoft.Json.Linq.JObject.FromObject(offered.Data)["responseData"][0]["Value"]);
            Assert.False(refused.IsSuccess);
            Assert.Equal("Invalid Organization ID", refused.ErrorDesc);
        }
    }
}
