using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's queued operations started through QueuedOperationServiceClient to a listener
    /// standing in for the back end: a start the back end answers with the operation is reported
    /// done, one it answers with none (not a queued operation) fails, one it refuses answers the back end's reason.
    /// </summary>
    public class QueuedOperationsControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_start_succeeds_only_when_the_back_end_answers_the_operation_started()
        {
            var requests = new List<string>();
            ActionResult started, refused, denied;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    foreach (var (status, answer) in new[] { (200, "{\"QueuedOperationId\":7}"), (200, "{\"QueuedOperationId\":0}"), (421, "{\"Code\":421,\"Message\":\"This user is not allowed to start this queued operation.\"}") })
                    {
                        var context = listener.GetContext();
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                        var body = Encoding.UTF8.GetBytes(answer);
                        context.Response.StatusCode = status;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                started = new QueuedOperationsController().StartOperation(7);
                refused = new QueuedOperationsController().StartOperation(7);
                denied = new QueuedOperationsController().StartOperation(7);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "PUT /queued-operations/7/start", "PUT /queued-operations/7/start", "PUT /queued-operations/7/start" }, requests);
            Assert.IsType<JsonResult>(started);
            // a refusal answers its reason, not a bare 500
            Assert.Contains("StatusCode = 400", Assert.IsType<JsonResult>(refused).Data.ToString());
            Assert.Contains("Result = This user is not allowed to start this queued operation.", Assert.IsType<JsonResult>(denied).Data.ToString());
        }
    }
}
