using System.Web.Mvc;
using System.Web.Routing;

namespace BRARENEX.Web
{
    public class RouteConfig
    {
        /// <summary>
        /// Conventional controller/action/id routes; the sign-in page is the start page.
        /// </summary>
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Auth", action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}
