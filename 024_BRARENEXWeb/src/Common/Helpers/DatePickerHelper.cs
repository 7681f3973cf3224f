using System.Web.Mvc;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// Date fields of the panel's forms and searches.
    /// </summary>
    public static class DatePickerHelper
    {
        /// <summary>
        /// A date field named name (and with that id), holding value (yyyy-MM-dd) when one is given.
        /// </summary>
        public static MvcHtmlString DatePicker(HtmlHelper helper, string name, string value)
        {
            var input = new TagBuilder("input");
            input.AddCssClass("form-control");
            input.MergeAttribute("type", "date");
            input.MergeAttribute("id", name);
            input.MergeAttribute("name", name);
            input.MergeAttribute("value", value ?? string.Empty);
            return MvcHtmlString.Create(input.ToString(TagRenderMode.SelfClosing));
        }
    }
}
