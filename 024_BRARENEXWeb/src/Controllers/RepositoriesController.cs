using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Filters;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Models.Repositories;
using BRARENEX.Web.ViewModels.Common;
using System.Web.Mvc;

namespace BRARENEX.Web.Controllers
{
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
            return View(new SimpleWebGridViewModel<RepositoryModel>(_repositoriesServiceClient.GetRepositorys(repo), repo));
        }

        public PartialViewResult ListRepositories(RepositorySearchModel repo)
        {
            if (repo == null)
            {
                repo = new RepositorySearchModel();
            }
            return PartialView(new SimpleWebGridViewModel<RepositoryModel>(_repositoriesServiceClient.GetRepositorys(repo), repo));
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddRepository()
        {
            return View();
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditRepository(int repositoryId)
        {
            return View(_repositoriesServiceClient.GetRepository(repositoryId));
        }

        [HttpPost]
        public ActionResult AddRepository(RepositoryModel repo)
        {
            var result = _repositoriesServiceClient.Add(repo);
            if (result <= 0)
            {
                return AlwaysResultAjaxFalseOperationResult(OperationMessages.GetErrorMessage(ErrorMessage.InsertingData));
            }
            return AlwaysResultAjaxTrueOperationResult(OperationMessages.GetSuccessMessage(SuccessMessage.InsertingProcess));
        }

        public ActionResult DeleteRepository(int repositoryId)
        {
            var result = _repositoriesServiceClient.Delete(repositoryId);
            return AlwaysResultAjaxOperationResultCheckNumericMethod(OperationMessages.GetSuccessMessage(SuccessMessage.UpdatingProcess),
                  OperationMessages.GetErrorMessage(ErrorMessage.DeletingData), result);
        }
    }
}
