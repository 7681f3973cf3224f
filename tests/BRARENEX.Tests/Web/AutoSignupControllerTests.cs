using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.AutoSignup;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's auto sign-up pages through AutoSignupServiceClient against a listener standing in for the back
    /// end's auto-signup routes.
    /// </summary>
    public class AutoSignupControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        private static List<string> Serve<T>(System.Func<T> action, out T result, params (int Status, string Body)[] answers)
        {
            var requests = new List<string>();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    foreach (var answer in answers)
                    {
                        var context = listener.GetContext();
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
                        var body = Encoding.UTF8.GetBytes(answer.Body);
                        context.Response.StatusCode = answer.Status;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                result = action();
                Assert.True(server.Wait(10000));
            }
            return requests;
        }

        [Fact]
        public void An_install_is_posted_to_the_back_ends_route_and_succeeds_only_when_it_answers_ok()
        {
            var input = new InstallSignupModel { WebsiteId = 3, WebsiteName = "shop.example.test", VirDirName = "signup" };
            var requests = Serve(() => new AutoSignupServiceClient().InstallAutoSignup(input), out var refused,
                (400, "{\"status\":{\"code\":400,\"message\":\"Database not known\"}}"));
            Serve(() => new AutoSignupServiceClient().InstallAutoSignup(input), out var installed,
                (200, "{\"status\":{\"code\":200},\"content\":{\"data\":{\"autoSignUpId\":4}}}"));

            Assert.Equal("POST /auto-signup", requests[0]);
            Assert.False(refused.IsSuccess);
            Assert.Equal("Database not known", refused.ErrorDesc);
            Assert.True(installed.IsSuccess);
        }

        [Fact]
        public void The_list_shows_the_installations_the_back_end_lists_and_an_uninstall_deletes_the_installation()
        {
            var requests = Serve(() => new AutoSignupController().ListInstallations(new AutoSignupSearchModel { WebsiteName = "shop" }), out var list,
                (200, "{\"status\":{\"code\":200},\"content\":{\"Installations\":[{\"AutoSignupId\":7,\"WebsiteName\":\"shop\"}],\"TotalItems\":1}}"));
            requests.AddRange(Serve(() => new AutoSignupController().UninstallAutoSignup(7), out var uninstalled, (200, "{\"status\":{\"code\":200}}")));

            Assert.Equal("GET /auto-signup?WebsiteName=shop&DatabaseName=", requests[0]);
            Assert.Equal(7, Assert.Single(Assert.IsType<AutoSignupInstallationsModel>(list.Model).Installations).AutoSignupId);
            Assert.Equal("DELETE /auto-signup/7", requests[1]);
            Assert.True(Assert.IsType<StatusResponse>(Assert.IsType<PartialViewResult>(uninstalled).Model).Status.IsSuccess);
        }

        [Fact]
        public void The_install_forms_website_lookups_answer_from_the_websites_the_back_end_lists()
        {
            const string websites = "{\"Websites\":[{\"WebsiteId\":3,\"WebsiteName\":\"shop.example.test\"}],\"TotalRecords\":1}";
            var requests = Serve(() => new WebsitesController().GetAllWebsitesForSignup("shop"), out var choices, (200, websites));
            Serve(() => new WebsitesController().CheckWebsiteExistence("blog.example.test", true), out var missing, (200, websites));

            Assert.StartsWith("GET /websites?ownerId=0&websiteName=shop&", requests[0]);
            Assert.Equal(3, (int)JArray.FromObject(choices.Data)[0]["id"]);
            Assert.Equal(1, (int)JObject.FromObject(missing.Data)["InvalidWebsite"]);
        }
    }
}
