using System;
using System.Web;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// HTML pieces the models hand to the grids to show as they are.
    /// </summary>
    public static class KendoGridHelper
    {
        /// <summary>
        /// The localized text and the Bootstrap label class of a status name: "Enabled" is a green
        /// label, "Disabled" a red one, any other name a grey label showing the name itself.
        /// </summary>
        public static Tuple<string, string> TextCssClass(string status)
        {
            if (string.Equals(status, Exchange.Constants.Status.Enabled, StringComparison.OrdinalIgnoreCase))
            {
                return Tuple.Create(Resources.Resources.UIC60, "label-success");
            }

            if (string.Equals(status, Exchange.Constants.Status.Disabled, StringComparison.OrdinalIgnoreCase))
            {
                return Tuple.Create(Resources.Resources.UIC61, "label-danger");
            }

            return Tuple.Create(status ?? string.Empty, "label-default");
        }

        /// <summary>
        /// A status label for a grid cell: <c>&lt;span class="label label-success"&gt;Enabled&lt;/span&gt;</c>,
        /// with the text HTML-encoded.
        /// </summary>
        public static string RenderHTMLGridStatusLabel(Tuple<string, string> textCssClass)
        {
            return string.Format("<span class=\"label {0}\">{1}</span>", textCssClass.Item2, HttpUtility.HtmlEncode(textCssClass.Item1));
        }
    }
}
