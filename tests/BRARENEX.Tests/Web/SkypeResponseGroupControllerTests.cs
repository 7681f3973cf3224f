using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Skype;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's response groups of a Skype organization, through SkypeResponseGroupServiceClient to a listener
    /// standing in for the back end.
    /// </summary>
    public class SkypeResponseGroupControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_group_is_added_on_the_organizations_Skype_server_listed_edited_and_deleted_and_a_nameless_one_is_refused()
        {
            var answers = new Dictionary<string, string>
            {
                ["GET /organizations/7"] = "{\"OrganizationId\":7,\"ServerRoleId\":5}",
                ["GET /servers/5/skyperole"] = "{\"ServerIp\":\"10.0.0.9\",\"HostName\":\"sfb1\",\"AdministratorLogin\":\"administrator\",\"AdministratorPassword\":\"Secret-1\"}",
                ["POST /skype/response-groups"] = "{\"SkypeGroupId\":3}",
                ["GET /skype/response-groups"] = "{\"SkypeGroups\":[{\"ResponseGroupId\":3,\"ResponseGroupName\":\"helpdesk\",\"OrganizationId\":7}],\"TotalRecords\":1}",
                ["PUT /skype/response-groups/3/properties"] = "{\"SkypeGroupId\":3}",
                ["GET /skype/response-groups/3"] = "{\"ResponseGroupId\":3,\"ResponseGroupName\":\"helpdesk\",\"OrganizationId\":7}",
                ["DELETE /skype/response-groups/3"] = ""
            };
            // Under Mono, HttpUtility's first use (the actions' messages) would read its encoder from the web configuration
            // and put that in place of the tests' own (ServiceRootUrl gone); an encoder set beforehand keeps it.
            System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
            var requests = new List<string>();
            JObject sent = null;
            JsonResult added, edited, refused;
            PartialViewResult listed;
            string deleted;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (var i = 0; i < 7; i++)
                    {
                        var context = listener.GetContext();
                        var request = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                        requests.Add(request);
                        if (request == "POST /skype/response-groups")
                            sent = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
                        var body = Encoding.UTF8.GetBytes(answers[request]);
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                added = (JsonResult)new SkypeResponseGroupController().AddResponseGroup(new SkypeGroupModel { OrganizationId = 7, ResponseGroupName = "helpdesk", Description = "First line" });
                listed = new SkypeResponseGroupController().ListSkypeResponseGroups(new SkypeGroupSearchModel { OrganizationId = 7 });
                edited = (JsonResult)new SkypeResponseGroupController().AddResponseGroup(new SkypeGroupModel { ResponseGroupId = 3, OrganizationId = 7, ResponseGroupName = "helpdesk", Description = "Second line" });
                deleted = ((ContentResult)new SkypeResponseGroupController().DeleteResponseGroup(3)).Content;

                var nameless = new SkypeGroupModel { OrganizationId = 7, Description = "First line" };
                var controller = new SkypeResponseGroupController();
                var errors = new List<ValidationResult>();
                Validator.TryValidateObject(nameless, new ValidationContext(nameless), errors, true);
                errors.ForEach(e => controller.ModelState.AddModelError("ResponseGroupName", e.ErrorMessage));
                refused = (JsonResult)controller.AddResponseGroup(nameless);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "GET /organizations/7", "GET /servers/5/skyperole", "POST /skype/response-groups", "GET /skype/response-groups", "PUT /skype/response-groups/3/properties", "GET /skype/response-groups/3", "DELETE /skype/response-groups/3" }, requests);
            Assert.Equal("10.0.0.9", (string)sent["SkypeServersList"][0]["Ip"]);
            Assert.Equal("administrator", (string)sent["SkypeServersList"][0]["Username"]);
            Assert.True((bool)JObject.FromObject(added.Data)["success"]);
            Assert.Contains("helpdesk", (string)JObject.FromObject(added.Data)["message"]);
            Assert.True((bool)JObject.FromObject(edited.Data)["success"]);
            Assert.Equal("helpdesk", Assert.IsType<SkypeGroupListModel>(listed.Model).SkypeGroups[0].ResponseGroupName);
            Assert.Contains("deleted successfully", deleted);
            Assert.False((bool)JObject.FromObject(refused.Data)["isValid"]);
        }
    }
}
