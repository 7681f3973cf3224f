using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Website;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The website lookups of the auto sign-up install form (AutoSignup/InstallAutoSignup): its website autocomplete
    /// and the existence check of the name typed, over the back end's websites route.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class WebsitesController : BaseController
    {
        private readonly WebsitesServiceClient _websitesService;

        public WebsitesController()
        {
            _websitesService = new WebsitesServiceClient();
        }

        /// <summary>
        /// The caller's websites whose name holds the term, each with its id, as the autocomplete's choices.
        /// </summary>
        public JsonResult GetAllWebsitesForSignup(string term)
        {
            var websites = _websitesService.GetAllWebsites(new WebsiteSearchModel { WebsiteName = term ?? string.Empty, ExactNameMatch = false, CurrentPage = 1, PageSize = 20 });
            return Json((websites?.Websites ?? new List<WebsiteModel>()).Select(w => new { id = w.WebsiteId, label = w.WebsiteName, value = w.WebsiteName }), JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Whether the caller has a website of that name: InvalidWebsite 1 when not, else 0 with its WebsiteId.
        /// </summary>
        public JsonResult CheckWebsiteExistence(string websiteName, bool autoSignup = false)
        {
            var websites = string.IsNullOrEmpty(websiteName) ? null : _websitesService.GetAllWebsites(new WebsiteSearchModel { WebsiteName = websiteName, CurrentPage = 1, PageSize = 10 });
            var website = websites?.Websites?.FirstOrDefault(w => string.Equals(w.WebsiteName, websiteName, StringComparison.OrdinalIgnoreCase));
            return Json(new { InvalidWebsite = website == null ? 1 : 0, WebsiteId = website?.WebsiteId ?? 0 }, JsonRequestBehavior.AllowGet);
        }
    }
}
