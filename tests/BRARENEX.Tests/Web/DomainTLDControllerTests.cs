using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.DomainTLDs;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's TLD form through its service client to a listener standing in for the back end: the
    /// prices of the form's rows saved with the TLD, and the back end's refusal shown on the page.
    /// </summary>
    public class DomainTLDControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        /// <summary>
        /// Runs the action while the listener answers its one call with the status and answer, and gives
        /// the call's method, path and body.
        /// </summary>
        internal static T Call<T>(Func<T> action, HttpStatusCode status, string answer, out string method, out string path, out string body)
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
                    context.Response.StatusCode = (int)status;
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
        public void A_new_TLD_is_posted_with_the_prices_of_its_rows_and_the_page_goes_back_to_the_list()
        {
            var form = new FormCollection
            {
                { "Price0", "11" }, { "Year0", "1" }, { "Price3", "21.5" }, { "Year3", "2" },
                { "RenewPrice1", "12" }, { "RenewYear1", "1" }, { "itemcount", "2" }, { "renewitemcount", "1" }
            };
            var result = Call(() => new DomainTLDController().AddTLD(new DomainTLDModel { TLDName = ".shop", TransferPrice = 7.5 }, form),
                HttpStatusCode.Created, "{\"TLDId\":4,\"TLDName\":\".shop\"}", out var method, out var path, out var body);

            Assert.Equal("POST", method);
            Assert.Equal("/domain-tlds", path);
            var prices = JObject.Parse(body)["TLDPrices"].Select(p => (bool)p["IsRenewPrice"] + ":" + (int)p["Year"] + ":" + (double)p["Price"]);
            Assert.Equal(new[] { "False:1:11", "False:2:21.5", "True:1:12" }, prices.ToArray());
            Assert.Contains("/DomainTLD", Assert.IsType<JavaScriptResult>(result).Script);
        }

        [Fact]
        public void A_TLD_the_back_end_refuses_shows_its_reason_on_the_page_and_an_edit_goes_to_its_route()
        {
            var result = Call(() => new DomainTLDController().AddTLD(new DomainTLDModel { TLDId = 4, TLDName = ".shop" }, new FormCollection()),
                HttpStatusCode.BadRequest, "{\"Message\":\"The record could not be saved.\"}", out var method, out var path, out _);

            Assert.Equal("PUT", method);
            Assert.Equal("/domain-tlds/4", path);
            Assert.Equal("Layout.ShowMainStatusMsg(0, \"The record could not be saved.\");", Assert.IsType<JavaScriptResult>(result).Script);
        }
    }
}
