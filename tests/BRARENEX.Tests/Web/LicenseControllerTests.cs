using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Shared;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's licence actions through LicenseServiceClient against a listener standing in for
    /// the back end's license routes, which answer 200 with the licence service's refusal (its error code and reason).
    /// </summary>
    public class LicenseControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void An_upgrade_the_licence_service_refuses_is_answered_with_its_reason()
        {
            string request = null;
            ActionResult result;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    request = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                    var body = Encoding.UTF8.GetBytes("{\"ErrorCode\":\"LicenseRefused\",\"ErrorDesc\":\"The licence service refused the upgrade.\"}");
                    context.Response.StatusCode = 200;
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                result = new LicenseController().UpgradeLicense(3);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal("PUT /license/3/upgrade", request);
            var answer = Assert.IsType<ErrorJsonViewModel>(Assert.IsType<JsonResult>(result).Data);
            Assert.False(answer.Status);
            Assert.Equal("The licence service refused the upgrade.", answer.StatusMessage);
        }
    }
}
