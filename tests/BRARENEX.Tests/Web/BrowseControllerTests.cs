using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using BRARENEX.Web.Controllers;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The server path browser (BrowseController.GetDetail) through IOServiceClient to a listener
    /// standing in for the back end's io route.
    /// </summary>
    public class BrowseControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        private static (JObject Answer, string Path) Browse(string folder, int status, string answerJson)
        {
            string path = null;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    path = context.Request.Url.PathAndQuery;
                    var answer = Encoding.UTF8.GetBytes(answerJson);
                    context.Response.StatusCode = status;
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });
                var browse = new BrowseController();
                var result = browse.GetDetail("", folder, "127.0.0.1", "1");
                Assert.True(server.Wait(TimeSpan.FromSeconds(10)), "the back end got no request");
                return (JObject.FromObject(result.Data), path);
            }
        }

        [Fact]
        public void A_servers_folder_is_listed_with_its_folders_to_open_and_a_refused_path_is_told()
        {
            var (listed, path) = Browse("/srv", 200, "[{\"Name\":\"www\",\"IsDir\":true,\"Path\":\"/srv\"},{\"Name\":\"notes.txt\",\"IsDir\":false,\"Path\":\"/srv\"}]");
            var (refused, _) = Browse("/none", 500, "{}");

            Assert.Equal("/io?SkipFolders=false&SkipFiles=false&Path=%2Fsrv", path);
            var items = listed["model"][0]["Items"];
            Assert.Equal("Folder", (string)items[0]["Type"]);
            Assert.Equal("/srv/www/", (string)items[0]["Id"]);
            Assert.StartsWith("GetDetail?BasePath=&Folder=%2Fsrv%2Fwww%2F&ip=127.0.0.1&serverType=1", (string)items[0]["Link"]);
            Assert.Equal("File", (string)items[1]["Type"]);
            Assert.Equal("/srv/notes.txt", (string)items[1]["Name"]);
            Assert.Equal("srv", (string)listed["currentPath"]);
            Assert.Equal("can not decode path", (string)refused["error"]);
        }
    }
}
