using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.DomainRegistrant;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's registrars page through its service client to a listener standing in for the back end.
    /// </summary>
    public class DomainRegistrantControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        private static T Call<T>(Func<T> action, string answer, out string method, out string path, out string body)
        {
            string m = null, p = null, b = null;
            T result;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    m = context.Request.HttpMethod;
                    p = context.Request.Url.PathAndQuery;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        b = reader.ReadToEnd();
                    }
                    var bytes = Encoding.UTF8.GetBytes(answer);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                });
                result = action();
                Assert.True(server.Wait(10000));
            }
            method = m;
            path = p;
            body = b;
            return result;
        }

        [Fact]
        public void The_registrars_are_listed_as_rows_and_one_is_deactivated()
        {
            const string registrars = "{\"DomainRegistrants\":[{\"DomainRegId\":1,\"RegistrantName\":\"Enom\",\"UserReg\":\"Enom\",\"Activated\":true}]}";
            var list = Call(() => new DomainRegistrantController().ListDomainRegistrants(null), registrars, out var method, out var path, out _);
            var deactivated = Call(() => new DomainRegistrantController().EnDisableRegistrant(1, false), "{}", out var putMethod, out var putPath, out var putBody);
            // the TLD form's registrar drop-down (AsyncCombobox) reads its options from Data, each registrar's id the value
            var configured = Call(() => new DomainRegistrantController().GetConfiguredRegistrants(), registrars, out _, out _, out _);

            var options = Assert.IsType<ListOptionsModel>(list.Model);
            var row = options.Rows.Cast<DomainRegistrantConfigurationModel>().Single();
            Assert.Equal("GET /domain-registrant", method + " " + path);
            Assert.Equal("1 Enom True", row.RegistrantId + " " + row.RegistrarName + " " + row.IsActive);
            Assert.Equal("PUT /domain-registrant/1 False", putMethod + " " + putPath + " " + (bool)JObject.Parse(putBody)["Activated"]);
            Assert.IsType<JsonResult>(deactivated);
            var option = JObject.FromObject(configured.Data)["Data"].Single();
            Assert.Equal("Enom 1", (string)option["DisplayName"] + " " + (string)option["Value"]);
        }
    }
}
