using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.ExchangeServer;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Active Directory organizations through ActiveDirectoryController and its service
    /// clients to a listener standing in for the back end's organizations and active-directory
    /// routes: the organizations are listed, one is added, a refusal shows on the form with the
    /// Active Directory servers to choose from, a sub-OU is added and the sub-OUs listed.
    /// </summary>
    public class ActiveDirectoryControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void Organizations_are_listed_and_added_a_refusal_shows_on_the_form_and_sub_OUs_are_added_and_listed()
        {
            var requests = new List<string>();
            ActionResult listed, added, refused, subOuAdded, subOus;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "{\"Organizations\":[{\"OrganizationId\":5,\"SystemName\":\"contoso\",\"ServerName\":\"dc1\",\"TotalAdUsers\":2}],\"TotalRecords\":1}"),
                    new KeyValuePair<int, string>(201, "{\"OrganizationId\":6,\"SystemName\":\"fabrikam\"}"),
                    new KeyValuePair<int, string>(409, "{\"Message\":\"Organization already exists\"}"),
                    new KeyValuePair<int, string>(200, "{\"Servers\":[{\"ServerRoleId\":4,\"DisplayName\":\"dc1\",\"ServerIp\":\"127.0.0.1\"}],\"TotalRecords\":1}"),
                    new KeyValuePair<int, string>(201, "{\"OrganizationId\":5,\"OUName\":\"sales\"}"),
                    new KeyValuePair<int, string>(200, "{\"OrganizationalUnits\":[{\"Name\":\"sales\",\"Path\":\"OU=sales,OU=contoso,DC=corp\"}]}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            var body = reader.ReadToEnd();
                            requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + (body.Contains("\"SystemName\":\"fabrikam\"") ? " fabrikam" : string.Empty));
                        }
                        var answer = answers.Dequeue();
                        var text = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(text, 0, text.Length);
                        context.Response.Close();
                    }
                });

                listed = new ActiveDirectoryController().ListOrganizations(new ActiveDirectoryOrganizationSearchModel());
                var organization = new ActiveDirectoryOrganizationModel { OrganizationName = "fabrikam", OrganizationSuffix = "fabrikam.example", ServerRoleId = 4, AddForMe = true };
                added = new ActiveDirectoryController().AddOrganization(organization);
                refused = new ActiveDirectoryController().AddOrganization(organization);
                subOuAdded = new ActiveDirectoryController().AddSubOu(new ActiveDirectorySubOuModel { OrganizationId = 5, SystemName = "contoso", OUName = "sales" });
                subOus = new ActiveDirectoryController().ListSubOus(new ActiveDirectoryOrganizationSearchModel { OrganizationId = 5 });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[]
            {
                "GET /organizations/active-directory", "POST /organizations/active-directory fabrikam", "POST /organizations/active-directory fabrikam", "GET /servers",
                "POST /organizations/5/active-directory/sub-ou", "GET /active-directory/sub-ous/5"
            }, requests);
            var organizations = (ActiveDirectoryOrganizationsModel)Assert.IsType<PartialViewResult>(listed).Model;
            Assert.Equal("contoso", Assert.Single(organizations.Organizations).SystemName);
            Assert.Equal("Organizations", Assert.IsType<RedirectToRouteResult>(added).RouteValues["action"]);
            var form = Assert.IsType<ViewResult>(refused);
            Assert.Equal("Organization already exists", Assert.Single(form.ViewData.ModelState[string.Empty].Errors).ErrorMessage);
            Assert.Equal("4", Assert.Single((SelectList)form.ViewBag.ServerRoles).Value);
            Assert.Equal("SubOus", Assert.IsType<RedirectToRouteResult>(subOuAdded).RouteValues["action"]);
            Assert.Equal("OU=sales,OU=contoso,DC=corp", Assert.Single(((OrganizationalUnitListModel)Assert.IsType<PartialViewResult>(subOus).Model).OrganizationalUnits).Path);
        }

        [Fact]
        public void Trusts_are_listed_a_refused_trust_shows_the_reason_and_a_trust_in_use_is_not_deleted()
        {
            var requests = new List<string>();
            ActionResult listed, refused, deleted;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "{\"ActiveDirectoryList\":[{\"ActiveDirectoryTrustId\":3,\"DisplayName\":\"corp\",\"RootOU\":\"OU=Hosting,DC=corp\",\"OrganizationCount\":1}]}"),
                    new KeyValuePair<int, string>(400, "{\"The root OU is not on the domain controller.\":{\"Errors\":[{\"ErrorMessage\":\"The root OU is not on the domain controller.\"}]}}"),
                    new KeyValuePair<int, string>(200, "{\"Servers\":[]}"),
                    new KeyValuePair<int, string>(409, "")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                        var answer = answers.Dequeue();
                        var text = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(text, 0, text.Length);
                        context.Response.Close();
                    }
                });

                listed = new ActiveDirectoryController().ListActiveDirectoryTrust(new ActiveDirectorySearchModel());
                refused = new ActiveDirectoryController().AddUpdateActiveDirectoryTrust(new ActiveDirectoryModel { ServerRoleId = 4, DomainController = "dc1.corp", ADAdmin = "administrator", ADAdminPassword = "Secret-1", RootOU = "OU=Elsewhere" });
                deleted = new ActiveDirectoryController().DeleteActiveDirectoryTrust(3);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "GET /active-directory/trust", "POST /active-directory/trust", "GET /servers", "DELETE /active-directory/trust/3" }, requests);
            Assert.Equal("corp", Assert.Single(((ActiveDirectoryListModel)Assert.IsType<PartialViewResult>(listed).Model).ActiveDirectoryList).DisplayName);
            var form = Assert.IsType<ViewResult>(refused);
            Assert.Equal("The root OU is not on the domain controller.", Assert.Single(form.ViewData.ModelState[string.Empty].Errors).ErrorMessage);
            Assert.False(((BRARENEX.Web.Models.Shared.StatusModel)Assert.IsType<JsonResult>(deleted).Data).IsSuccess);
        }
    }
}
