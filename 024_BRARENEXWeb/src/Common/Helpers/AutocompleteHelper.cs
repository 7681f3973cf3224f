using System;
using System.Diagnostics.Eventing.Reader;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;


namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// Renders a model property as a text box for autocompletion, with the suggestion URL built
    /// from an action, a controller and optional route values for the current request.
    /// </summary>
    public static class AutocompleteHelper
    {        
        public static MvcHtmlString AutocompleteFor<TModel, TProperty>(this HtmlHelper<TModel> html, Expression<Func<TModel, TProperty>> expression, string actionName, string controllerName, string parentContainer = "", string defaultText = null, string cssClass = null, RouteValueDictionary routeValue = null)
        {
            // The property's text box; the action named answers its suggestions (data-ac-url).
            var url = new UrlHelper(html.ViewContext.RequestContext).Action(actionName, controllerName, routeValue);
            // The class is trimmed, so a null cssClass yields just "form-control" and "grid"
            // yields "form-control grid".
            return html.TextBoxFor(expression, new RouteValueDictionary { { "class", ("form-control " + cssClass).Trim() }, { "placeholder", defaultText }, { "data-ac-url", url } });
        }
        /// <summary>
        /// Returns null whatever expression, action, controller or text is passed.
        /// </summary>
        public static MvcHtmlString AutocompleteXFor<TModel, TProperty>(this HtmlHelper<TModel> html, Expression<Func<TModel, TProperty>> expression, string actionName, string controllerName, string defaultText = "", string parentContainer = null)
        {
            return null;
        }
    }
}
