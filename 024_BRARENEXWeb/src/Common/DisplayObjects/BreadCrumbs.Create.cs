using System.Web;

namespace BRARENEX.Web.Common.DisplayObjects
{
    public partial class BreadCrumbs
    {
        /// <summary>
        /// A page's title bar as HTML: the trail (its first crumb linked by the anchor format
        /// link, e.g. "&lt;a href='/AmazonVm/Index'/&gt;"), the title and the second title.
        /// </summary>
        public static string Create(string breadCrumb, string subBreadCrumb, string title, string secondTitle, string link)
        {
            var href = string.IsNullOrEmpty(link) ? "#" : System.Text.RegularExpressions.Regex.Match(link, "href='(?<h>[^']*)'").Groups["h"].Value;
            var trail = "<a href=\"" + HttpUtility.HtmlAttributeEncode(href) + "\">" + HttpUtility.HtmlEncode(breadCrumb) + "</a>"
                        + (string.IsNullOrEmpty(subBreadCrumb) ? string.Empty : " / " + HttpUtility.HtmlEncode(subBreadCrumb));
            return "<div class=\"page-title\"><ol class=\"breadcrumb\"><li>" + trail + "</li></ol><h2>" + HttpUtility.HtmlEncode(title)
                   + "</h2><p class=\"text-muted\">" + HttpUtility.HtmlEncode(secondTitle) + "</p></div>";
        }
    }
}
