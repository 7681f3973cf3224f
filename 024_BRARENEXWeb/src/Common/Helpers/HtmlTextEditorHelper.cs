/*
 * An HtmlHelper extension for a property's text editor that, as shown, returns null for any
 * expression, container or height.
 */
using System;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Common.Helpers
{         
    public static class HtmlTextEditorHelper
    {
        public static MvcHtmlString HtmlTextEditorFor<TModel, TProperty>(this HtmlHelper<TModel> html, Expression<Func<TModel, TProperty>> expression, string parentContainer = "", int height = 500)
        {
            return null;
        }

    }
}
