/*
 * A message handler in the request pipeline. It reads the whole request body and blocks until that
 * read finishes, calls LogRequest, and then passes the request on to the inner handler. When the
 * response arrives, it hands the response to LogResponse and returns it unchanged. LogResponse
 * reads the response body into bytes and decodes them as UTF-16 text.
 */
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;

namespace BRARENEX.Workflow.Apis.Attributes.Filters
{
    public class AuditHandler : DelegatingHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            byte[] reqByteArray = null;

            var result = request.Content.ReadAsByteArrayAsync()
            .ContinueWith(task =>
            {
                reqByteArray = task.Result;
            });

            result.Wait();

            LogRequest(request);

            return base.SendAsync(request, cancellationToken)
            .ContinueWith(task =>
            {
                // If the inner handler failed, task.Result throws here, wrapped in an
                // AggregateException, so the failure reaches the caller.
                LogResponse(task.Result);

                return task.Result;
            });
        }

        private void LogRequest(HttpRequestMessage request)
        {
        }

        private void LogResponse(HttpResponseMessage response)
        {
            // A response that has no content is skipped before any reading is done.
            if (response == null || response.Content == null)
                return;

            byte[] responseByteArray = null;

            var result = response.Content.ReadAsByteArrayAsync()
            .ContinueWith(task =>
            {
                responseByteArray = task.Result;
            });

            result.Wait();

            var resStrValue = Encoding.Unicode.GetString(responseByteArray);
        }
    }
}
