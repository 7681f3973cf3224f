using System;
using System.Web.Mvc;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Common.Enums;

namespace BRARENEX.Web.Attributes.ActionFilter
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class LayoutInjecterAttribute : ActionFilterAttribute
    {
        private readonly Layouts _layout;

        public LayoutInjecterAttribute(Layouts layout)
        {
            _layout = layout;
        }

        /// <summary>
        /// A view result is rendered inside the layout named after the value, e.g. Layouts.Login
        /// gives "_LoginLayout" (~/Views/Shared/_LoginLayout.cshtml).
        /// </summary>
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            var result = filterContext.Result as ViewResult;
            if (result != null)
            {
                result.MasterName = "_" + _layout + "Layout";
            }
        }
    }
}
