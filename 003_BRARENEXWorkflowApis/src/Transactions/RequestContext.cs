using System;
using System.Net.Http;
using System.Web;
using BRARENEX.Workflow.Apis.Attributes.Filters;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The back-end request a transaction runs for, as the web host keeps it (the request message the
    /// authentication filter marked with its user): its id, its user and the customer the user acts for.
    /// Outside a request each is empty.
    /// </summary>
    public static class RequestContext
    {
        private static HttpRequestMessage Request => HttpContext.Current?.Items["MS_HttpRequestMessage"] as HttpRequestMessage;

        private static object Property(string name)
        {
            object value = null;
            Request?.Properties.TryGetValue(name, out value);
            return value;
        }

        public static string TransactionId => Request?.GetCorrelationId().ToString();

        public static string RequestedBy => Property(CtxItems.ApiUserName) as string;

        public static int RequestedByUserId => Convert.ToInt32(Property(CtxItems.ApiUserId) ?? 0);

        public static string RequestedByClientId => Property(CtxItems.ApiUserOwnerId)?.ToString();
    }

    /// <summary>
    /// The panel user signed in for the current request.
    /// </summary>
    public static class AdminContext
    {
        public static CurrentAdminUser CurrentAdmin => new CurrentAdminUser
        {
            UserId = RequestContext.RequestedByUserId,
            UserName = RequestContext.RequestedBy
        };

        public class CurrentAdminUser
        {
            public int UserId { get; set; }

            public string UserName { get; set; }
        }
    }
}
