/*
 * An HtmlHelper extension for a property's text box that returns null for any expression, whatever
 * serverDefault or maxValue is passed.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Common.Helpers
{
    public static class UnlimitedTextBoxHellper
    {
        public static MvcHtmlString UnlimitedTextBoxFor<TModel, TProperty>(this HtmlHelper<TModel> helper, Expression<Func<TModel, TProperty>> expression, bool serverDefault = false, int? maxValue = null)
        {
            return null;
        }
    }
}
