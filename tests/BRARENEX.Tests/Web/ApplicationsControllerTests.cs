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
    /// The panel's spam filter domain released through ApplicationsServiceClient to a listener standing in for
    /// the back end's applications/spamexperts route, which answers 200 both for a release and for a domain not found.
    /// </summary>
    public class ApplicationsControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Theory]
        [InlineData("{\"Message\":\"Disabling AntiSpam : Done.\"}", true)]
        [InlineData("{\"ErrorCode\":\"RecordNotFound\",\"StatusCode\":\"RecordNotFound\"}", false)]
        public void A_released_domain_reads_as_released_and_one_not_found_as_refused(string answer, bool released)
        {
            string request = null;
            JsonResult result;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    request = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                    var body = Encoding.UTF8.GetBytes(answer);
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });

                result = (JsonResult)new ApplicationsController().DisableSpamExpertsDomain(4);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal("DELETE /applications/spamexperts/4", request);
            Assert.Equal(released, ((StatusModel)result.Data).IsSuccess);
        }
    }
}
