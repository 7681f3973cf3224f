using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;

namespace BRARENEX.Web
{
    public class FilterConfig
    {
        /// <summary>
        /// Filters run for every action; actions opt out with IgnoreAntiForgeryValidation.
        /// </summary>
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
            filters.Add(new AntiForgeryValidationAttribute());

            // only the signed-in reach the actions not marked AllowAnonymous
            filters.Add(new BlockAnonymousAttribute());
        }
    }
}
