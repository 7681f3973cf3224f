using System.Web.Mvc;

namespace BRARENEX.Web.Controllers
{
    public partial class BaseController
    {
        #region Views

        /// <summary>
        /// Renders the view at its path with the model (inside the layout the action's LayoutInjecter names).
        /// </summary>
        protected ActionResult RenderView(string viewName, object model)
        {
            return View(viewName, model);
        }

        #endregion
    }
}
