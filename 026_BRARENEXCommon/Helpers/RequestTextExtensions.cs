using System.IO;
using System.Web;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Texts kept of a request and shown in a page.
    /// </summary>
    public static class RequestTextExtensions
    {
        /// <summary>
        /// The text HTML-encoded, its lines as line breaks.
        /// </summary>
        public static string ToHtml(this string text)
        {
            return HttpUtility.HtmlEncode(text ?? "").Replace("\r\n", "<br/>").Replace("\n", "<br/>");
        }

        /// <summary>
        /// The request as text: its method, address and body.
        /// </summary>
        public static string ToRequestString(this System.Web.HttpRequest request)
        {
            string body = "";
            if (request.InputStream.CanSeek)
            {
                request.InputStream.Position = 0;
                body = new StreamReader(request.InputStream).ReadToEnd();
                request.InputStream.Position = 0;
            }
            return request.HttpMethod + " " + request.Url + (body.Length > 0 ? "\n" + body : "");
        }
    }
}
