using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Shared;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's queued operations started through QueuedOperationServiceClient to a listener
    /// standing in for the back end: a start the back end answers with the operation is reported
    /// done, one it answers with none (not a queued operation) fails, one it refuses answers the back end's reason;
    /// an unknown confirmation answers its reason to the list's button and on the status page to a link opened directly.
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

        [Fact]
        public void An_unknown_confirmation_is_refused_to_the_lists_button_and_shown_with_its_reason_to_a_link_opened_directly()
        {
            ActionResult fromList, fromLink;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        var context = listener.GetContext();
                        var body = Encoding.UTF8.GetBytes("{\"Code\":400,\"Message\":\"No started operation waits for this confirmation.\"}");
                        context.Response.StatusCode = 400;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                var list = new QueuedOperationsController();
                list.ControllerContext = new ControllerContext(new Browser(true), new RouteData(), list);
                fromList = list.ConfirmAction("bogus");
                var link = new QueuedOperationsController();
                link.ControllerContext = new ControllerContext(new Browser(false), new RouteData(), link);
                fromLink = link.ConfirmAction("bogus");
                Assert.True(server.Wait(10000));
            }

            Assert.Contains("Result = No started operation waits for this confirmation., StatusCode = 400", Assert.IsType<JsonResult>(fromList).Data.ToString());
            Assert.Equal("No started operation waits for this confirmation.", ((ErrorMsgModel)Assert.IsType<ViewResult>(fromLink).Model).ErrorDesc);
        }

        /// <summary>
        /// A request of the browser: from the page's script (X-Requested-With), or a link opened.
        /// </summary>
        private class Browser : HttpContextBase
        {
            private readonly BrowserRequest _request;

            public Browser(bool ajax)
            {
                _request = new BrowserRequest(ajax);
            }

            public override HttpRequestBase Request => _request;
        }

        private class BrowserRequest : HttpRequestBase
        {
            private readonly NameValueCollection _headers = new NameValueCollection();

            public BrowserRequest(bool ajax)
            {
                if (ajax) _headers["X-Requested-With"] = "XMLHttpRequest";
            }

            public override NameValueCollection Headers => _headers;

            public override string this[string key] => _headers[key];
        }
    }
}
