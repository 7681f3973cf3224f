using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// A link a grid row shows, to an action with the row's values as parameters: Parameters reads
    /// like {name: "$Property.Path$", ...}, each $path$ taken from the row's entity.
    /// </summary>
    public class DisplayLink
    {
        private static readonly Regex _parameter = new Regex("(?<name>[A-Za-z0-9_]+)\\s*:\\s*\\\"(?<value>[^\\\"]*)\\\"");
        private static readonly Regex _placeholder = new Regex("\\$(?<path>[A-Za-z0-9_.]+)\\$");

        public string Action { get; set; }
        public string Controller { get; set; }
        public string Area { get; set; }
        public string ImageCssClass { get; set; }
        public string LinkText { get; set; }
        public string Parameters { get; set; }
        public bool IsBackLink { get; set; }

        /// <summary>
        /// The link for the entity, as an anchor.
        /// </summary>
        public string Render(object entity)
        {
            var query = string.Join("&", _parameter.Matches(Parameters ?? string.Empty).Cast<Match>().Select(m =>
                m.Groups["name"].Value + "=" + Uri.EscapeDataString(_placeholder.Replace(m.Groups["value"].Value, p => ValueOf(entity, p.Groups["path"].Value)))));
            var path = (string.IsNullOrEmpty(Area) ? string.Empty : "/" + Area) + "/" + Controller + "/" + Action;
            return "<a class=\"" + HttpUtility.HtmlAttributeEncode(ImageCssClass ?? string.Empty) + "\" href=\"" + HttpUtility.HtmlAttributeEncode(path + (query.Length > 0 ? "?" + query : string.Empty)) + "\">"
                   + HttpUtility.HtmlEncode(LinkText) + "</a>";
        }

        /// <summary>
        /// The value at the property path of the entity, as text (empty where a step is missing).
        /// </summary>
        public static string ValueOf(object entity, string path)
        {
            object value = entity;
            foreach (var name in (path ?? string.Empty).Split('.'))
            {
                var property = value?.GetType().GetProperty(name);
                value = property?.GetValue(value);
            }
            return Convert.ToString(value) ?? string.Empty;
        }
    }
}
