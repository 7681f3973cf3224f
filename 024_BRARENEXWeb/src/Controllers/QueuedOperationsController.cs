using BRARENEX.Web.Common.ServiceClients;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Models.QueuedOperation;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Common.Helpers;


namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class QueuedOperationsController : BaseController
    {
        readonly QueuedOperationServiceClient _queuedOperationServiceClient;

        public QueuedOperationsController()
        {
            _queuedOperationServiceClient = new QueuedOperationServiceClient();
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return View();
        }

        public PartialViewResult ListQueuedOperations(QueuedOperationSearchModel QueuedOperation)
        {
            List<QueuedOperationModel> queuedOperations = new List<QueuedOperationModel>();
            queuedOperations = _queuedOperationServiceClient.GetAllQueuedOperations(QueuedOperation)?.QueuedOperations?.ToList() ?? queuedOperations;

			ViewData["HasNextPage"] = queuedOperations.Count >= QueuedOperation.CurrentPage * QueuedOperation.PageSize;
            // The next-page flag is set when the result holds at least CurrentPage × PageSize
            // rows; page 2 with a limit of 10 needs 20 rows.
            ViewBag.HasNextPage = (queuedOperations.Count >= QueuedOperation.CurrentPage * QueuedOperation.PageSize).ToString();
            return PartialView("_ListQueuedOperations",queuedOperations);
        }

        [HttpPost]
        public ActionResult StartOperation(int queuedOperationId)
        {
            // A refused start answers the back end's reason (or, with none, that it was not started), as the JSON message.
            var started = _queuedOperationServiceClient.StartQueuedOperation(queuedOperationId);
            bool queueOperationSendResult = started?.IsSuccess == true;

			if(queueOperationSendResult == false)
			{
				return Json(new { Result = started?.ErrorDesc ?? Resources.Resources.QueuedOperationNotStarted, StatusCode = "400" }, JsonRequestBehavior.AllowGet);
			}

			return Json(new { Result = Resources.Resources.QueuedOperationStartedForConfirmationSuccessfully, StatusCode = "200" }, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult CancelOperation(int queuedOperationId)
        {
            // A refused cancel is answered the same way as a refused start, with its reason.
            var cancelled = _queuedOperationServiceClient.CancelQueuedOperation(queuedOperationId);
            bool cancelOperationSendResult = cancelled?.IsSuccess == true;

			if (cancelOperationSendResult == false)
			{
				return Json(new { Result = cancelled?.ErrorDesc ?? Resources.Resources.QueuedOperationNotCancelled, StatusCode = "400" }, JsonRequestBehavior.AllowGet);
			}

			return Json(new { Result = Resources.Resources.QueuedOperationCancelled, StatusCode = "200" }, JsonRequestBehavior.AllowGet);
        }

		/// <summary>
		/// Reachable without sign-in, so the confirmation hash is the only input identifying the
		/// action.
		/// </summary>
		[AllowAnonymous]
		[LayoutInjecter(Layouts.Detail)]
		public ActionResult ConfirmAction(string confirmationHash)
		{
			var confirmed = _queuedOperationServiceClient.UpdateQueuedOperation(new QueuedOperationModel { ConfirmationHash = confirmationHash, IsConfirmed = true });
			bool actionConfirmed = confirmed?.IsSuccess == true;

			if (actionConfirmed == false)
			{
				// the list's Confirm button reads the reason as a refusal (StatusCode 400); a link opened directly shows it on the status page
				var reason = confirmed?.ErrorDesc ?? "The action could not be confirmed.";
				return Request.IsAjaxRequest() ? Json(new { Result = reason, StatusCode = "400" }, JsonRequestBehavior.AllowGet)
					: (ActionResult)View("~/Views/Shared/Status.cshtml", new Models.Shared.ErrorMsgModel { ErrorDesc = reason, IsSuccess = false });
			}

			return Json(new { Result = Resources.Resources.ActionConfirmationReceived }, JsonRequestBehavior.AllowGet);
		}

		/// <summary>
		/// The operation as the back end has it.
		/// </summary>
		[LayoutInjecter(Layouts.Detail)]
		public ActionResult GetQueuedOperationDetails(int queuedOperationId)
		{
			return View(_queuedOperationServiceClient.GetQueuedOperationDetail(queuedOperationId));
		}
    }
}
