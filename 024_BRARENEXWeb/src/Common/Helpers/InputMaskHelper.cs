using NLog;
using System;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Common.Helpers
{
    public static class InputMaskHelper
    {       
        /// <summary>
        /// controlId is optional and defaults to an empty string.
        /// </summary>
        public static MvcHtmlString DisplayLabel(this HtmlHelper helper, string displayText, string controlId = "")
        {
            return null;
        }
        /// <summary>
        /// classtoapply is optional and defaults to an empty string.
        /// </summary>
        public static MvcHtmlString NumberTextBoxFor<TModel, TProperty>(this HtmlHelper<TModel> helper, Expression<Func<TModel, TProperty>> expression, string classtoapply = "")
        {
            return null;
        }
        public static MvcHtmlString NumberTextBox(this HtmlHelper helper, string name, string val)
        {
            return null;
        }
    }
}
