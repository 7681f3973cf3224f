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
    /// The panel's probe of a virtualization server (the role settings' Connect) through
    /// VirtualizationServiceClient and VmServiceClient to a listener standing in for the back end.
    /// </summary>
    public class VirtualizationServerControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_server_is_connected_and_its_data_stores_offered_with_the_password_sent_encrypted()
        {
            var requests = new List<string>();
            JObject connected, stores;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        var context = listener.GetContext();
                        string body;
                        using (var reader = new StreamReader(context.Request.InputStream))
                            body = reader.ReadToEnd();
                        var sent = context.Request.HttpMethod == "GET" ? context.Request.QueryString["AuthUser"] + " " + context.Request.QueryString["AuthPass"] : (string)JObject.Parse(body)["AuthUser"] + " " + (string)JObject.Parse(body)["AuthPass"];
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + sent);
                        var answer = Encoding.UTF8.GetBytes(context.Request.HttpMethod == "GET"
                            ? "{\"DataStores\":[{\"DataStoreId\":\"C:\\\\\",\"Name\":\"C:\\\\\",\"Type\":\"NTFS\",\"Value\":\"1024\"}]}"
                            : "{\"IsSuccess\":true}");
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    }
                });

                var controller = new VirtualizationServerController();
                connected = JObject.FromObject(((JsonResult)controller.CheckVirtualizationServerConnection("127.0.0.1", "hv01", "hyperv", "", "1", "administrator", "Secret-1")).Data);
                stores = JObject.FromObject(((JsonResult)controller.GetDataStores("127.0.0.1", "hv01", "hyperv", "", "1", "administrator", "Secret-1")).Data);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal("true", (string)connected["isConnected"]);
            Assert.Equal(new[] { "C:\\", "<Creates New Datastore>" }, new[] { (string)stores["Data"][0]["DisplayName"], (string)stores["Data"][1]["DisplayName"] });
            Assert.Equal(1, (int)stores["TotalRecordCount"]);
            Assert.StartsWith("POST /virtualization-server/Connect administrator ", requests[0]);
            Assert.StartsWith("GET /virtualization-server/data-stores administrator ", requests[1]);
            Assert.DoesNotContain("Secret-1", string.Join(" ", requests));
        }
    }
}
