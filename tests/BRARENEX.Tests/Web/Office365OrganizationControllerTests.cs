using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.Office365;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Office 365 organizations through Office365OrganizationsServiceClient to a listener standing in for
    /// the back end's office365/organizations routes: the organizations are listed, one is added (its tenant read back
    /// for the page's message) and deleted, and the back end's refusal gives no organization and its reason; a refused
    /// customer import shows the refusal.
    /// </summary>
    public class Office365OrganizationControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void The_organizations_are_listed_one_is_added_and_deleted_and_a_refused_add_gives_no_organization()
        {
            var requests = new List<string>();
            ActionResult listed, deleted;
            int added, refused;
            O365OrganizationCreationModel creation;
            var refusedModel = new Office365OrganizationModel { SystemName = "empty", ServerRoleId = 2 };
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "{\"Organizations\":[{\"OrganizationId\":3,\"SystemName\":\"contoso\",\"DefaultDomain\":\"contoso.onmicrosoft.com\"}],\"TotalRecords\":1}"),
                    new KeyValuePair<int, string>(200, "{\"OrganizationId\":4,\"SystemName\":\"fabrikam\",\"OrganizationMSOLId\":\"t-4\",\"DefaultDomain\":\"fabrikam.onmicrosoft.com\"}"),
                    new KeyValuePair<int, string>(200, "{\"OrganizationId\":4,\"OrganizationMSOLId\":\"t-4\",\"TotalSubscriptions\":0,\"IsSuccess\":true}"),
                    new KeyValuePair<int, string>(200, "{\"Message\":\"The organization has been deleted.\"}"),
                    new KeyValuePair<int, string>(417, "{\"Messages\":[\"The domain prefix of the tenant is required.\"]}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + reader.ReadToEnd().Contains("\"PrimaryDomainPrefix\":\"fabrikam\""));
                        }
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                listed = new Office365OrganizationController().ListOrganizations(new Office365OrganizationSearchModel { CurrentPage = 1, PageSize = 10 });
                var client = new Office365OrganizationsServiceClient();
                var model = new Office365OrganizationModel { SystemName = "fabrikam", PrimaryDomainPrefix = "fabrikam", ServerRoleId = 2 };
                added = client.UpsertOffice365OrgDetails(model);
                creation = client.CreateOffice365Organization("/Office365Organization/AddOrganization", model);
                deleted = new Office365OrganizationController().DeleteOrganization(4);
                refused = client.UpsertOffice365OrgDetails(refusedModel);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "GET /office365/organizations?CurrentPage=1&PageSize=10 False", "POST /office365/organizations True",
                "GET /office365/organizations/4 False", "DELETE /office365/organizations/4 False", "POST /office365/organizations False" }, requests);
            var organizations = (Office365OrganizationsModel)Assert.IsType<PartialViewResult>(listed).Model;
            Assert.Equal("contoso", Assert.Single(organizations.Organizations).SystemName);
            Assert.Equal(4, added);
            Assert.Equal(SettingsHelper.CollectionMethodSKU, creation.Status);
            Assert.Empty(creation.Warnings);
            var answer = (ResourceHandler)Assert.IsType<JsonResult>(deleted).Data;
            Assert.True(answer.IsSuccess);
            Assert.Equal(4, answer.ResourceId);
            Assert.Equal(0, refused);
            Assert.Equal("The domain prefix of the tenant is required.", refusedModel.ErrorDesc);
        }

        [Fact]
        public void Importing_a_servers_customers_counts_only_those_not_kept_before()
        {
            var requests = new List<string>();
            O365CustomerModel customers;
            int? imported;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<string>(new[]
                {
                    "{\"subscriptions\":{\"Organizations\":[{\"CompanyName\":\"contoso\",\"TenantId\":\"t-1\"},{\"CompanyName\":\"fabrikam\",\"TenantId\":\"t-2\"}],\"TotalRecords\":2}}",
                    "{\"Organizations\":[{\"OrganizationId\":3,\"SystemName\":\"contoso\",\"OrganizationMSOLId\":\"t-1\"}],\"TotalRecords\":1}",
                    "{\"OrganizationId\":3}",
                    "{\"OrganizationId\":4}"
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                        var body = Encoding.UTF8.GetBytes(answers.Dequeue());
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                var client = new Office365OrganizationsServiceClient();
                customers = client.GetOffice365Customers(2);
                imported = client.ImportOffice365Customers(customers.Customers);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "GET /office365/customers", "GET /office365/organizations", "PUT /office365/customers", "PUT /office365/customers" }, requests);
            Assert.Equal(new[] { "contoso", "fabrikam" }, customers.Customers.ConvertAll(c => c.CompanyName));
            Assert.Equal(1, imported);
        }

        [Fact]
        public void Importing_the_customers_of_a_role_without_partner_settings_shows_the_back_ends_refusal()
        {
            var controller = new Office365OrganizationController();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    var body = Encoding.UTF8.GetBytes("{\"Messages\":[\"The organization's Office 365 server role was not found.\"]}");
                    context.Response.StatusCode = context.Request.Url.AbsolutePath == "/office365/customers" ? 417 : 500;
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                Assert.IsType<RedirectToRouteResult>(controller.ImportOffice365Customers(new O365CustomerModel { ServerRoleId = 2 }));
                Assert.True(server.Wait(10000));
            }

            Assert.Equal("The organization's Office 365 server role was not found.", controller.TempData["Message"]);
        }

        [Fact]
        public void Saving_the_skype_meeting_settings_reads_the_back_ends_status_and_shows_its_refusal()
        {
            ActionResult saved, refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "{\"Status\":\"Success\",\"UniqueId\":\"ORG4\"}"),
                    new KeyValuePair<int, string>(200, "{\"OrganizationId\":4,\"CustomFooterText\":\"Bye\"}"),
                    new KeyValuePair<int, string>(404, "{\"Message\":\"There is no such organization.\"}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                saved = new Office365OrganizationController().UpdateOffice365OrganizationSkypeMeetingSettings(new Office365SkypeMeetingConfigModel { OrganizationId = 4, CustomFooterText = "Bye" });
                refused = new Office365OrganizationController().UpdateOffice365OrganizationSkypeMeetingSettings(new Office365SkypeMeetingConfigModel { OrganizationId = 9 });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal("Bye", ((Office365SkypeMeetingConfigModel)Assert.IsType<PartialViewResult>(saved).Model).CustomFooterText);
            Assert.Equal("There is no such organization.", ((Office365SkypeMeetingConfigModel)Assert.IsType<PartialViewResult>(refused).Model).ErrorDesc);
        }

        [Fact]
        public void A_refused_skype_federation_save_shows_the_back_ends_reason()
        {
            ActionResult refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    var body = Encoding.UTF8.GetBytes("{\"Status\":\"Failure\",\"ResponseMessage\":\"There is no tenant contoso.\"}");
                    context.Response.StatusCode = context.Request.HttpMethod == "PUT" && context.Request.Url.AbsolutePath == "/office365/organizations/4/skype-federation" ? 400 : 500;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                refused = new Office365OrganizationController().Office365OrganizationSkypeFederationSettings(new Office365SkypeFederationSettingsModel { OrganizationId = 4, AllowFederatedUsers = true });
                Assert.True(server.Wait(10000));
            }

            var model = (Office365SkypeFederationSettingsModel)Assert.IsType<PartialViewResult>(refused).Model;
            Assert.Equal("BadRequest", model.ErrorCode);
            Assert.Equal("There is no tenant contoso.", model.ErrorDesc);
        }

        [Fact]
        public void The_statistics_asked_without_a_server_role_are_the_signed_in_users_quota_by_role()
        {
            var requests = new List<string>();
            ActionResult stats;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    requests.Add(context.Request.Url.PathAndQuery);
                    var body = Encoding.UTF8.GetBytes("{\"ReportResources\":[{\"ResourceName\":\"Licenses\",\"RoleName\":\"Office365\",\"AllocatedQty\":2}]}");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                var controller = new Office365OrganizationController();
                controller.ControllerContext = new ControllerContext(new SignedIn(), new System.Web.Routing.RouteData(), controller);
                stats = controller.GetStats();
                Assert.True(server.Wait(10000));
            }

            var resource = Assert.Single((IEnumerable<BRARENEX.Web.Models.Shared.ResourceStatsModel>)Assert.IsType<JsonResult>(stats).Data);
            Assert.Equal("Office 365", resource.Label);
            Assert.Equal(2, resource.AllocatedQuantity);
            Assert.Contains("UserId=7", requests[0]);
        }

        /// <summary>
        /// A request of the signed-in user 7.
        /// </summary>
        private class SignedIn : System.Web.HttpContextBase
        {
            public override System.Web.HttpSessionStateBase Session { get; } = new SignedInSession();
        }

        private class SignedInSession : System.Web.HttpSessionStateBase
        {
            public override object this[string name]
            {
                get { return name == "LoginedUserId" ? (object)7 : null; }
                set { }
            }
        }
    }
}
