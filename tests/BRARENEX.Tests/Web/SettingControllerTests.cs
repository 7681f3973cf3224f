using System;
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
    /// The panel's reference lists through SettingsServiceClient to a listener standing in for the
    /// back end: a country's states come from its route as the options the panel's drop-downs read.
    /// </summary>
    public class SettingControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_countrys_states_are_read_from_the_back_end_as_drop_down_options()
        {
            string path = null;
            JsonResult result;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    path = context.Request.Url.PathAndQuery;
                    var answer = Encoding.UTF8.GetBytes("{\"States\":[{\"StateId\":7,\"CountryId\":2,\"StateName\":\"Ontario\"}]}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });

                result = new SettingController().GetStates(2);
                Assert.True(server.Wait(TimeSpan.FromSeconds(10)), "the back end got no request");
            }

            Assert.Equal("/system-entities/states/2", path);
            var option = JObject.FromObject(result.Data)["Data"][0];
            Assert.Equal("7", (string)option["Value"]);
            Assert.Equal("Ontario", (string)option["DisplayName"]);
        }

        [Fact]
        public void The_country_drop_downs_empty_entry_has_no_states_and_asks_the_back_end_nothing()
        {
            Assert.Empty(JObject.FromObject(new SettingController().GetStates(0).Data)["Data"]);
        }
    }
}
