using System;
using System.Web.Mvc;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.Common;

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

        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
        }
    }
}
