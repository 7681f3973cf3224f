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

            // The gateways list's edit links carry the gateway's id in the path.
            routes.MapRoute(
                name: "EditGateway",
                url: "Gateway/EditGateway/{gatewayId}",
                defaults: new { controller = "Gateway", action = "EditGateway" }
            );

            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Auth", action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}
