using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web;

namespace ASP
{
    /// <summary>
    /// The panel's application class. The precompiled views cast Context.ApplicationInstance to
    /// this type, so Global.asax inherits it.
    /// </summary>
    public class global_asax : HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            RouteConfig.RegisterRoutes(RouteTable.Routes);

            // One Razor engine serves both the precompiled views of this assembly and the .cshtml
            // files (layouts, partials) compiled at run time.
            ViewEngines.Engines.Clear();
            ViewEngines.Engines.Add(new PrecompiledViewEngine(typeof(PrecompiledViewEngine).Assembly));
        }
    }
}
