using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Rbx;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's server backup settings saved through RbxServiceClient to a listener standing in
    /// for the back end's RbxSettings route.
    /// </summary>
    public class RbxControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_servers_backup_settings_are_saved_with_the_stored_id_and_a_second_one_refused_with_the_back_ends_message()
        {
            var requests = new List<string>();
            JsonResult saved, refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        var context = listener.GetContext();
                        JObject sent;
                        using (var reader = new StreamReader(context.Request.InputStream))
                            sent = JObject.Parse(reader.ReadToEnd());
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + sent["Id"] + " " + sent["BackupPathForLocal"]);
                        JObject answer = sent;
                        if (i == 0)
                            sent["Id"] = 12;
                        else
                        {
                            context.Response.StatusCode = 409;
                            answer = new JObject { ["IsSuccess"] = false, ["Message"] = "Server 5 already has backup settings", ["ErrorDesc"] = "Server 5 already has backup settings" };
                        }
                        var body = Encoding.UTF8.GetBytes(answer.ToString());
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                saved = (JsonResult)Controller().SaveBackupSettings(Setting());
                refused = (JsonResult)Controller().SaveBackupSettings(Setting());
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "POST /RbxSettings/5 0 /srv/backups", "POST /RbxSettings/5 0 /srv/backups" }, requests);
            Assert.Equal("{ success = True, action = BackupServer }", saved.Data.ToString());
            Assert.Equal("{ success = False, action = 1, errorMsg = Server 5 already has backup settings }", refused.Data.ToString());
        }

        [Fact]
        public void A_rebuild_the_back_end_refuses_shows_its_message()
        {
            string asked = null;
            JsonResult refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    asked = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                    var body = Encoding.UTF8.GetBytes("{\"Message\":\"The server 10.0.0.9 is not backed up by RBX.\",\"ErrorDesc\":\"The server 10.0.0.9 is not backed up by RBX.\"}");
                    context.Response.StatusCode = 403;
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                var controller = Controller();
                controller.Session[BRARENEX.Web.Common.SessionNameConstants.RbxBackupPath] = "/srv/backups";
                refused = (JsonResult)controller.RebuildServer(new RbxRestoreServerModel { ServerId = 5, IpAddress = "10.0.0.9", RequiresReboot = false });
                Assert.True(server.Wait(10000));
            }
            Assert.Equal("PUT /rbx/servers/5/restore", asked);
            Assert.Equal("{ success = False, error = 43, errorMsg = The server 10.0.0.9 is not backed up by RBX. }", refused.Data.ToString());
        }

        [Fact]
        public void A_restore_looks_for_the_newest_backup_under_the_backup_path_of_the_servers_settings()
        {
            var asked = new List<string>();
            var controller = Controller();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    foreach (var answer in new[]
                    {
                        "{\"Id\":12,\"ServerId\":5,\"BackupPathType\":\"Local\",\"BackupPath\":\"/srv/backups\",\"Login\":\"backup\",\"Password\":\"Secret1\"}",
                        "{\"Id\":\"a1\",\"Data\":[{\"Name\":\"Backups\",\"FullPath\":\"/srv/backups/nas/nas/Backups\",\"ObjectType\":\"Folder\"}],\"HasMoreData\":false}"
                    })
                    {
                        var context = listener.GetContext();
                        asked.Add(context.Request.Url.AbsolutePath + System.Uri.UnescapeDataString(context.Request.Url.Query));
                        var body = Encoding.UTF8.GetBytes(answer);
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                Assert.Equal("{ success = True }", ((JsonResult)controller.AnalyzeBackupPath(new RbxRestoreServerModel { ServerId = 5 })).Data.ToString());
                Assert.True(server.Wait(10000));
            }

            Assert.StartsWith("/rbx/servers/5/analyze-backup?", asked[1]);
            Assert.Contains("Path=/srv/backups&Type=Folder", asked[1]);
            Assert.Equal("/srv/backups/nas/nas/Backups", controller.Session[BRARENEX.Web.Common.SessionNameConstants.RbxBackupPath]);
        }

        private static RbxSettingsModel Setting() => new RbxSettingsModel { ServerId = 5, BackupPathForLocal = "/srv/backups", Port = "445", Server = "nas", Login = "backup", Password = "Secret1" };

        private static RbxController Controller()
        {
            var controller = new RbxController();
            controller.ControllerContext = new ControllerContext(new SignedInContext(), new RouteData(), controller);
            return controller;
        }

        /// <summary>
        /// A request of a signed-in user: its session.
        /// </summary>
        private class SignedInContext : HttpContextBase
        {
            private readonly SessionState _session = new SessionState();

            public override HttpSessionStateBase Session => _session;
        }

        private class SessionState : HttpSessionStateBase
        {
            private readonly Dictionary<string, object> _items = new Dictionary<string, object>();

            public override object this[string name]
            {
                get { object value; return _items.TryGetValue(name, out value) ? value : null; }
                set { _items[name] = value; }
            }

            public override void Remove(string name) => _items.Remove(name);
        }
    }
}
