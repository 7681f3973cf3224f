using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.PermissionCategory;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's restrictions page saving a category's permissions through
    /// PermissionCategoryServiceClient to a listener standing in for the back end.
    /// </summary>
    public class PermissionCategoryControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_category_is_put_to_the_route_of_its_role_and_the_saved_status_shown()
        {
            string method = null, path = null, body = null;
            ActionResult result, refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    method = context.Request.HttpMethod;
                    path = context.Request.Url.PathAndQuery;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                    var answer = Encoding.UTF8.GetBytes("{}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                    // a role whose user may not change rights is refused (403) and not told saved
                    context = listener.GetContext();
                    context.Response.StatusCode = 403;
                    answer = Encoding.UTF8.GetBytes("{\"Message\":\"Permission denied.\"}");
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });

                result = new PermissionCategoryController().SaveRestriction(new PermissionCategoryModel
                {
                    UserRoleId = 3,
                    CategoryId = 1,
                    CategoryPermissions = new List<PermissionCategoryPermissionModel>
                    {
                        new PermissionCategoryPermissionModel { PermissionId = 5, PermissionName = "Add users", PermissionType = "parent", EditableInd = true }
                    }
                });
                refused = new PermissionCategoryController().SaveRestriction(new PermissionCategoryModel { UserRoleId = 3, CategoryId = 1 });
                Assert.True(server.Wait(TimeSpan.FromSeconds(10)), "the back end got no request");
            }

            Assert.Equal("PUT", method);
            Assert.Equal("/permission-category/3", path);
            var sent = JObject.Parse(body);
            Assert.Equal("Add users", (string)sent["CategoryPermissions"][0]["PermissionName"]);
            Assert.Equal("parent", (string)sent["CategoryPermissions"][0]["PermissionType"]);
            var status = Assert.IsType<ErrorMsgModel>(Assert.IsType<PartialViewResult>(result).Model);
            Assert.True(status.IsSuccess);
            Assert.False(Assert.IsType<ErrorMsgModel>(Assert.IsType<PartialViewResult>(refused).Model).IsSuccess);
        }
    }
}
