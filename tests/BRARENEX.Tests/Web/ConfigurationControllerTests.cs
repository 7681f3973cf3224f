using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's settings pages saving through ConfigurationServiceClient to a listener standing in
    /// for the back end: a section's values go to its route as items, and the page is told it saved.
    /// </summary>
    public class ConfigurationControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void The_general_settings_are_posted_as_items_and_the_page_is_told_they_are_saved()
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
                    var answer = Encoding.UTF8.GetBytes("{\"Section\":\"GeneralSettings\",\"ConfigurationItems\":[]}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                    // a save the back end refuses (417 with its message) is not told saved
                    context = listener.GetContext();
                    context.Response.StatusCode = 417;
                    answer = Encoding.UTF8.GetBytes("{\"Messages\":[\"The settings are invalid.\"]}");
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });

                result = new ConfigurationController().SaveGeneralSettings(new Dictionary<string, string> { { "SupportEmail", " help@example.com " } });
                refused = new ConfigurationController().SaveGeneralSettings(new Dictionary<string, string> { { "SupportEmail", "" } });
                Assert.True(server.Wait(TimeSpan.FromSeconds(10)), "the back end got no request");
            }

            Assert.Equal("POST", method);
            Assert.Equal("/panel-conf/general-settings", path);
            var item = JObject.Parse(body)["ConfigurationItems"][0];
            Assert.Equal("SupportEmail", (string)item["SystemName"]);
            Assert.Equal("help@example.com", (string)item["Value"]);
            var answered = JObject.FromObject(Assert.IsType<JsonResult>(result).Data);
            Assert.True((bool)answered["success"]);
            Assert.False((bool)JObject.FromObject(Assert.IsType<JsonResult>(refused).Data)["success"]);
        }
    }
}
