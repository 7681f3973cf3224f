/*
 * HtmlHelper extensions for navigation and page classes; both return null whatever controller or
 * action is passed.
 */
using BRARENEX.Web.Common.Enums;
using System.Web.Mvc;

namespace BRARENEX.Web.Common.Helpers
{
    public static class ThemeHelper
    {
        public static string IsSelected(this HtmlHelper html, string controller = null, string action = null)
        {
            return null;
        }
        public static string PageClass(this HtmlHelper html)
        {
            return null;
        }
    }
}
