using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.MicrosoftAzure;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Azure account check through MicrosoftAzureServiceClient to a listener standing in for the
    /// back end's msazure/details route, whose Status text says whether Azure takes the account.
    /// </summary>
    public class MicrosoftAzureControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void An_account_azure_takes_is_answered_a_success_and_one_it_refuses_a_failure()
        {
            var requests = new List<string>();
            ActionResult taken, refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        var context = listener.GetContext();
                        JObject account;
                        using (var reader = new StreamReader(context.Request.InputStream))
                            account = JObject.Parse(reader.ReadToEnd());
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + account["TenantId"]);
                        var answer = Encoding.UTF8.GetBytes("{\"Status\":\"" + ((string)account["Password"] == "secret" ? "Success" : "Failure") + "\"}");
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    }
                });

                taken = new MicrosoftAzureController().GetAzureSettings(new MicrosoftAzureModel { UserName = "app", Password = "secret", TenantId = "contoso" });
                refused = new MicrosoftAzureController().GetAzureSettings(new MicrosoftAzureModel { UserName = "app", Password = "wrong", TenantId = "contoso" });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "POST /msazure/details contoso", "POST /msazure/details contoso" }, requests);
            Assert.True(((MicrosoftAzureDetailsModel)Assert.IsType<JsonResult>(taken).Data).IsSuccess);
            Assert.False(((MicrosoftAzureDetailsModel)Assert.IsType<JsonResult>(refused).Data).IsSuccess);
        }
    }
}
