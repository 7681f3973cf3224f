using System.Collections.Generic;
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
    /// The panel's line URI pages of a Skype server role, through SkypeServerServiceClient to a listener standing
    /// in for the back end.
    /// </summary>
    public class SkypeLineUrisControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_line_uri_is_added_listed_and_deleted_and_a_refused_one_answers_its_attention()
        {
            var answers = new Queue<(string, int, string)>(new[]
            {
                ("POST /skype-server/line-uris", 200, "{\"LineURIId\":3,\"LineURI\":\"tel:+15550100\",\"ServerRoleId\":5}"),
                ("GET /skype-server/line-uris", 200, "[{\"LineURIId\":3,\"LineURI\":\"tel:+15550100\",\"ServerRoleId\":5}]"),
                ("DELETE /skype-server/line-uris/3", 200, "{\"StatusId\":1}"),
                ("POST /skype-server/line-uris", 404, "")
            });
            System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
            var requests = new List<string>();
            JsonResult added, listed;
            string deleted, refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        var (expected, status, text) = answers.Dequeue();
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                        var body = Encoding.UTF8.GetBytes(text);
                        context.Response.StatusCode = status;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                added = (JsonResult)new SkypeServerController().AddLineURI(new LineUriModel { ServerRoleId = 5, LineURI = "tel:+15550100" });
                listed = (JsonResult)new SkypeServerController().ListAllLineUri(new LineUriSearchModel { ServerRoleId = 5 });
                deleted = ((ContentResult)new SkypeServerController().DeleteSkypeLineURI(3)).Content;
                refused = ((ContentResult)new SkypeServerController().AddLineURI(new LineUriModel { ServerRoleId = 5, LineURI = "tel:+15550100" })).Content;
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "POST /skype-server/line-uris", "GET /skype-server/line-uris", "DELETE /skype-server/line-uris/3", "POST /skype-server/line-uris" }, requests);
            Assert.Equal(3, (int)JObject.FromObject(added.Data)["addSkypeLineUriId"]);
            Assert.Equal("tel:+15550100", (string)JObject.FromObject(listed.Data)["aaData"][0]["LineURI"]);
            Assert.Equal(1, (int)JObject.FromObject(listed.Data)["iTotalRecords"]);
            Assert.Equal("success", deleted);
            Assert.StartsWith("Attention: ", refused);
        }
    }
}
