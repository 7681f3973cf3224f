using System.Web;
using System.Net.Http;
using System.Web.Http.Controllers;

namespace BRARENEX.Workflow.Apis.Transactions.Helper
{
    public class GeneralHelper
    {
        /// <summary>
        /// Returns null when neither the hosted request property nor HttpContext.Current is
        /// present.
        /// </summary>
        public string GetIPAddress(HttpActionContext actionContext) {
            string ipad = null;
            if (actionContext.Request.Properties.ContainsKey("MS_HttpContext"))
            {
                // Under web hosting the request carries its HttpContextWrapper under this key,
                // which also works where HttpContext.Current is not set.
                ipad = ((HttpContextWrapper)actionContext.Request.Properties["MS_HttpContext"]).Request.UserHostAddress;
            }
            else if (HttpContext.Current != null)
            {
                ipad = HttpContext.Current.Request.UserHostAddress;
            }
            return ipad;
        }
    }
}
