using System;
using System.Globalization;
using System.Web;
using BRARENEX.Web.Common;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// Keys of the captions (resource set "Caption") that the view models show for values.
    /// </summary>
    public static class CaptionKeys
    {
        /// <summary>
        /// Shown for a value that is empty or zero.
        /// </summary>
        public const string TextNone = "TextNone";

        /// <summary>
        /// Shown for true and false.
        /// </summary>
        public const string TextYes = "TextYes";
        public const string TextNo = "TextNo";
    }

    /// <summary>
    /// A value as a view shows it.
    /// </summary>
    public class DisplayableValue
    {
        public object Value { get; set; }

        public string DisplayableValueString { get; set; }
    }

    /// <summary>
    /// How the view models show their values in the user's culture.
    /// </summary>
    public static class ViewModelHelper
    {
        /// <summary>
        /// The value formatted in the culture, or the caption of noneCaptionKey when it is empty or
        /// zero; HTML-encoded when isHtml is set.
        /// </summary>
        public static DisplayableValue GetDisplayableValue(object value, bool isHtml, string noneCaptionKey, string cultureName)
        {
            var culture = string.IsNullOrEmpty(cultureName) ? CultureInfo.CurrentCulture : CultureInfo.GetCultureInfo(cultureName);
            var isNone = value == null || (value is IConvertible && !(value is string) && Convert.ToDecimal(value, culture) == 0)
                         || (value is string && string.IsNullOrEmpty((string)value));
            var text = isNone ? Localizer.T("Caption", noneCaptionKey) : Convert.ToString(value, culture);
            return new DisplayableValue { Value = value, DisplayableValueString = isHtml ? System.Net.WebUtility.HtmlEncode(text) : text };
        }

        /// <summary>
        /// Yes or No, in the culture's captions.
        /// </summary>
        public static IHtmlString GetHtmlDisplayName(this bool value, string cultureName)
        {
            return new HtmlString(System.Net.WebUtility.HtmlEncode(Localizer.T("Caption", value ? CaptionKeys.TextYes : CaptionKeys.TextNo)));
        }

        /// <summary>
        /// The caption of a status name (for example "green"), as a label of that status.
        /// </summary>
        public static IHtmlString GetHtmlDisplayName(this string value, string cultureName)
        {
            return new HtmlString("<span class=\"status-" + System.Net.WebUtility.HtmlEncode(value) + "\">"
                                  + System.Net.WebUtility.HtmlEncode(Localizer.T("Caption", "Status_" + value)) + "</span>");
        }
    }
}
