/*
 * Lists, shows, adds and deletes repositories by forwarding each request to one repositories
 * service client created with the controller. The full list page and the partial list both query
 * with a search model, and the detail pages get their layout from an attribute. Add and delete
 * reply with a JavaScript status message built from the service result.
 */
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Models.Repositories;
using System.Web.Mvc;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state lets concurrent requests from one session run without waiting on
    /// each other's session lock.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class RepositoriesController : BaseController
    {
        readonly RepositoriesServiceClient _repositoriesServiceClient;

        public RepositoriesController()
        {
            _repositoriesServiceClient = new RepositoriesServiceClient();
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            var repo = new RepositorySearchModel();
            // A fresh search model means the first load queries with default search values.
            return View(_repositoriesServiceClient.GetAllRepositories(repo));
        }

        public PartialViewResult ListRepositories(RepositorySearchModel repo)
        {
            // Falling back to an empty model when binding yields null makes this query match
            // Index's.
            if (repo == null)
            {
                repo = new RepositorySearchModel();
            }
            return PartialView(_repositoriesServiceClient.GetAllRepositories(repo));
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddRepository()
        {
            return View();
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditRepository(int repositoryId)
        {
            return View(_repositoriesServiceClient.GetRepositoryDetail(repositoryId));
        }

        [HttpPost]
        public ActionResult AddRepository(RepositoryModel repo)
        {
            var result = _repositoriesServiceClient.AddRepository(repo);
            // A null result or non-positive RepositoryId counts as failure, and the service's
            // ErrorDesc is shown when present.
            if (result == null || result.RepositoryId <= 0)
            {
                return JsStatusMessage(false, result != null && !string.IsNullOrEmpty(result.ErrorDesc) ? result.ErrorDesc : "The repository could not be saved.");
            }
            return JsStatusMessage(true, "The repository was saved.");
        }

        public ActionResult DeleteRepository(int repositoryId)
        {
            var result = _repositoriesServiceClient.DeleteRepository(repositoryId);
            // A null result is reported as a failed delete, like IsSuccess being false.
            return result != null && result.IsSuccess
                ? JsStatusMessage(true, "The repository was deleted.")
                : JsStatusMessage(false, "The repository could not be deleted.");
        }
    }
}
