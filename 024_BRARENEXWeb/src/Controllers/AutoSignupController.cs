/*
 * A controller that lists auto-signup installations, installs, uninstalls and updates them, and
 * redirects the browser to an installation's portal. Before an install is sent, OfWebsite fills
 * the model's server and database fields from the website and database lists that other service
 * clients return. Install, uninstall and update all show their result in `StatusPartialView`. Both
 * list actions go through ListOf, which turns a missing reply or list into an empty one and copies
 * paging from the request.
 */
#region

using System;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models;
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.AutoSignup;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Website;
using BRARENEX.Web.Models.Databases;

#endregion

namespace BRARENEX.Web.Controllers
{
    public class AutoSignupController : BaseController
    {
        #region Fields

        private readonly AutoSignupServiceClient _autoSignupServiceClient;
        private readonly IOServiceClient _ioServiceClient;
        private readonly ServerInfoServiceClient _serverInfoServiceClient;

        #endregion Fields

        public AutoSignupController()
        {
            _autoSignupServiceClient = new AutoSignupServiceClient();
            _ioServiceClient = new IOServiceClient();
            _serverInfoServiceClient = new ServerInfoServiceClient();
        }

        #region General

        #region Actions

        #region Main Module

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            // The first page load uses a default search model.
            return View(ListOf(new AutoSignupSearchModel()));
        }

        public PartialViewResult ListInstallations(AutoSignupSearchModel input)
        {
            // A null search model is replaced by a default one.
            return PartialView(ListOf(input ?? new AutoSignupSearchModel()));
        }

        [LayoutInjecter(Layouts.Dialog)]
        public ActionResult InstallAutoSignup()
        {
            return View(new InstallSignupModel());
        }

        [HttpPost]
        public ActionResult InstallAutoSignup(InstallSignupModel input)
        {
            // OfWebsite runs only for a valid form and leaves ModelState as it was, so the check
            // below gives the same answer.
            if (ModelState.IsValid)
            {
                OfWebsite(input);
            }
            // For an invalid form the service is not called. Its validation messages are joined
            // with spaces into ErrorDesc, so errors "A" and "B" give "A B".
            var status = ModelState.IsValid
                ? _autoSignupServiceClient.InstallAutoSignup(input)
                : new StatusModel { IsSuccess = false, ErrorDesc = string.Join(" ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage)) };
            // Only the install status carries a Url, the list page.
            return PartialView("StatusPartialView", new StatusResponse { Status = status, Url = Url.Action("Index") });
        }

        [HttpPost]
        public ActionResult UninstallAutoSignup(int autoSignupId)
        {
            // The uninstall status is shown without a Url.
            return PartialView("StatusPartialView", new StatusResponse { Status = _autoSignupServiceClient.UnInstallAutoSignup(autoSignupId) });
        }

        [HttpPost]
        public ActionResult UpdateSignup(int autoSignupId)
        {
            // The update status is likewise shown without a Url.
            return PartialView("StatusPartialView", new StatusResponse { Status = _autoSignupServiceClient.UpdateAutoSignup(autoSignupId) });
        }

        #endregion Main Module

        public ActionResult Redirect(int autoSignupId, int launch = 0)
        {
            var installation = _autoSignupServiceClient.GetAutoSignupInstallationDetail(autoSignupId);
            // An unknown installation or one without a website name sends the browser back to the
            // list.
            if (installation == null || string.IsNullOrEmpty(installation.WebsiteName))
            {
                return RedirectToAction("Index");
            }
            // Browse opens the portal on its website; Launch opens it at its API's address when it has one.
            var portal = "http://" + installation.WebsiteName + "/" + (installation.VirDirName ?? string.Empty);
            return base.Redirect(launch == 1 && !string.IsNullOrEmpty(installation.ApiUrl) ? installation.ApiUrl : portal);
        }

        /// <summary>
        /// Fills in what the back end's install route reads from the website named: its id, its web server and that
        /// server's address, and a database of the website; left 0 when there is none (the back end then refuses).
        /// </summary>
        private static void OfWebsite(InstallSignupModel input)
        {
            // Only the first 10 search results are checked for an exact name match ignoring case;
            // if none matches, the input is left unchanged.
            var websites = new WebsitesServiceClient().GetAllWebsites(new WebsiteSearchModel { WebsiteName = input.WebsiteName, CurrentPage = 1, PageSize = 10 });
            var website = websites?.Websites?.FirstOrDefault(w => string.Equals(w.WebsiteName, input.WebsiteName, StringComparison.OrdinalIgnoreCase));
            if (website == null)
            {
                return;
            }
            input.WebsiteId = website.WebsiteId;
            input.ConnectingServerId = website.ServerId;
            input.SenderPublicIp = website.ServerIp;
            // Only the first 100 databases are read, and the first one with the website's id is
            // taken.
            var databases = new DatabaseServiceClient().ListAllDatabases(new DatabaseSearchModel { CurrentPage = 1, PageSize = 100 });
            input.DatabaseId = databases?.Databases?.FirstOrDefault(d => d.WebsiteId == website.WebsiteId)?.DatabaseId ?? 0;
        }

        /// <summary>
        /// The installations the back end lists for the search; none when it lists none.
        /// </summary>
        private AutoSignupInstallationsModel ListOf(AutoSignupSearchModel input)
        {
            // A null reply becomes an empty model and a null list an empty list; the paging is
            // copied from the request so the view shows the page that was asked for.
            var list = _autoSignupServiceClient.ListAutoSignupInstallations(input) ?? new AutoSignupInstallationsModel();
            list.Installations = list.Installations ?? new System.Collections.Generic.List<AutoSignupModel>();
            list.CurrentPage = input.CurrentPage;
            list.PageSize = input.PageSize;
            return list;
        }

        #endregion Actions

        #endregion General
    }
}
