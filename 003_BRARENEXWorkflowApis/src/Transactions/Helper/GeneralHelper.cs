/*
 * Finds out who is calling a Web API action: the client's address from the hosting HTTP context,
 * and a numeric user id from the current thread principal's name-identifier claim.
 */
using System.Web;
using System.Net.Http;
using System.Web.Http.Controllers;
using System.Security.Claims;

namespace BRARENEX.Workflow.Apis.Transactions.Helper
{
    public class GeneralHelper
    {
        public string GetIPAddress(HttpActionContext actionContext) {
            string ipad = null;
            // Under IIS hosting the request carries its HttpContextWrapper in the MS_HttpContext
            // property; otherwise HttpContext.Current is tried, and with neither the result stays
            // null.
            if (actionContext.Request.Properties.ContainsKey("MS_HttpContext"))
            {
                ipad = ((HttpContextWrapper)actionContext.Request.Properties["MS_HttpContext"]).Request.UserHostAddress;
            }
            else if (HttpContext.Current != null)
            {
                ipad = HttpContext.Current.Request.UserHostAddress;
            }
            return ipad;
        }

        /// <summary>
        /// The id of the signed-in caller (the name-identifier claim of the identity that AuthenticateAttribute
        /// sets); 0 when there is none.
        /// </summary>
        public int GetUserId(HttpActionContext actionContext)
        {
            var identity = System.Threading.Thread.CurrentPrincipal?.Identity as ClaimsIdentity;
            var idClaim = identity?.FindFirst(ClaimTypes.NameIdentifier);
            // A claim whose value is not an integer, such as "admin", also gives 0.
            return idClaim != null && int.TryParse(idClaim.Value, out var userId) ? userId : 0;
        }
    }
}
