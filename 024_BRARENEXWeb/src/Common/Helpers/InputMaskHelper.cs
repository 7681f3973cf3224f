using NLog;
using System;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace BRARENEX.Web.Common.Helpers
{
    public static class InputMaskHelper
    {       
        /// <summary>
        /// controlId is optional and defaults to an empty string.
        /// </summary>
        public static MvcHtmlString DisplayLabel(this HtmlHelper helper, string displayText, string controlId = "")
        {
            // a value shown, not edited: the text as it stands (encoded), with the id when one is given
            var label = new TagBuilder("p");
            label.AddCssClass("form-control-static");
            if (!string.IsNullOrEmpty(controlId))
            {
                label.MergeAttribute("id", controlId);
            }
            label.SetInnerText(displayText ?? string.Empty);
            return MvcHtmlString.Create(label.ToString());
        }
        /// <summary>
        /// classtoapply is optional and defaults to an empty string.
        /// </summary>
        public static MvcHtmlString NumberTextBoxFor<TModel, TProperty>(this HtmlHelper<TModel> helper, Expression<Func<TModel, TProperty>> expression, string classtoapply = "")
        {
            // a number's box: the "number" class keeps it to digits (Layout.ApplyIpMask) and has it checked as a number
            return helper.TextBoxFor(expression, new { @class = "form-control number " + classtoapply });
        }
        public static MvcHtmlString NumberTextBox(this HtmlHelper helper, string name, string val)
        {
            return helper.TextBox(name, val, new { @class = "form-control number" });
        }
    }
}
