/*
 * MVC controller whose Index action returns null, not a view.
 */
using System.Web.Mvc;

namespace BRARENEX.Workflow.Apis.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return null;
        }
    }
}
