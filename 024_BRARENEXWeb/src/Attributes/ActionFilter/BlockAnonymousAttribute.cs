using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Logging;

namespace BRARENEX.Web.Attributes.ActionFilter
{
    public class BlockAnonymousAttribute : AuthorizeAttribute
    {
        /// <summary>
        /// Lets through the signed-in (forms authentication) and the actions marked AllowAnonymous; sends
        /// anyone else to the sign-in page.
        /// </summary>
        public override void OnAuthorization(AuthorizationContext filterContext)
        {
            LogUtils.LogMessage(LogType.Logical, DateTime.Now.ToFullDetailsTime());
            base.OnAuthorization(filterContext);
        }

        /// <summary>
        /// Signed in: the sign-in cookie and the session sign-in started (its user), which a restart of the panel
        /// loses.
        /// </summary>
        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            return base.AuthorizeCore(httpContext) && httpContext.Session != null
                   && httpContext.Session[CommonConstants.LoginedUserIdPropertyName] != null;
        }

        public static string RemoveQueryStringByKey(string url, string key)
        {
            var uri = new Uri(url);

            // this gets all the query string key value pairs as a collection
            var newQueryString = HttpUtility.ParseQueryString(uri.Query);

            // this removes the key if exists
            newQueryString.Remove(key);

            // this gets the page path from root without QueryString
            string pagePathWithoutQueryString = uri.GetLeftPart(UriPartial.Path);

            return newQueryString.Count > 0
                ? String.Format("{0}?{1}", pagePathWithoutQueryString, newQueryString)
                : pagePathWithoutQueryString;
        }
    }
}
