/*
 * Serves the pages for Exchange hybrid migration batches: it lists batches for a source endpoint,
 * creates a batch, and starts, completes or deletes one. It also shows a batch's details and
 * members, merges the activity logs of batch members, and removes a user from a batch. The
 * endpoint name and both organization ids are stored with MigrationBatchOpsModel.SetModel and read
 * back with GetModel. Actions that receive only a batch or user name therefore rely on an earlier
 * list or create action having set that context. Changing actions redirect to Index, which reloads
 * the batch list, and the partial-view actions refresh and page the lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.Eenums;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.ExchangeHybrid;
using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Services;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session access lets concurrent requests from the same user run without waiting on
    /// the ASP.NET session lock.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ExchangeHybridBatchesController : BaseController
    {
        /// <summary>
        /// Full batch list page. It stores the "endpoint" request value with both organization ids,
        /// then loads page 1 at 30 batches per page. The name argument becomes the page name, and
        /// the redirects below pass "MigrationBatches".
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(string name, int o365OrganizationId, int organizationId)
        {
            ViewBag.PageName = name;
            ViewBag.ModelName = WebHelper.GetModelName(name);
            ViewBag.Layout = WebHelper.GetLayout(Layouts.List);
            ViewBag.LayoutMode = Layouts.List;

            MigrationBatchOpsModel.SetModel(Path.GetRequestValue("endpoint"), organizationId, o365OrganizationId);

            MigrationBatchOpsModel model = MigrationBatchOpsModel.GetModel();
            model.PageSize = 30;
            model.Page = 1;
            model = model.GetHealthMigrationBatches();


            return View("~/Views/ExchangeHybridBatches/BatchList.cshtml", model);
        }
        /// <summary>
        /// Refreshes or pages the batch list. The posted model carries the page and organization
        /// ids, the context is set again from them and the endpoint request value, and the page
        /// size is forced to 30 to match Index.
        /// </summary>
        public PartialViewResult EndpointBatchList(MigrationBatchOpsModel input)
        {
            ViewBag.Layout = WebHelper.GetLayout(Layouts.List);
            ViewBag.LayoutMode = Layouts.List;

            MigrationBatchOpsModel.SetModel(Path.GetRequestValue("endpoint"), input.OrganizationId, input.O365OrganizationId);

            input.PageSize = 30;
            return PartialView("~/Views/ExchangeHybridBatches/BatchListSmall.cshtml", input.GetHealthMigrationBatches());
        }

        /// <summary>
        /// Shows an empty batch form filled with the organization ids and endpoint name, so the
        /// POST action receives them back. An IdValue of 0 marks a new record.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult AddEndpointBatch(int organizationId, int o365OrganizationId, string endpointName)
        {
            ViewBag.Layout = WebHelper.GetLayout(Layouts.Detail);
            ViewBag.LayoutMode = Layouts.Detail;
            ViewBag.PageName = this.ControllerContext.RouteData.Values["action"].ToString();
            ViewBag.ModelName = WebHelper.GetModelName(this.ControllerContext.RouteData.Values["action"].ToString());
            ViewBag.IdValue = 0;
            return View("~/Views/ExchangeHybridBatches/NewBatch.cshtml",
                new NewMigrationBatchModel()
                {
                    OrganizationId = organizationId,
                    O365OrganizationId = o365OrganizationId,
                    EndpointName = endpointName
                });
        }
        /// <summary>
        /// Selection dialog for Office 365 users. An id of 0 preselects nothing, and any other id
        /// is added to SelectedIds.
        /// </summary>
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetUsersForBatch(int id, string formId, string containerId, string returnProperty)
        {
            ViewBag.PageName = this.ControllerContext.RouteData.Values["action"].ToString();
            ViewBag.ModelName = WebHelper.GetModelName(this.ControllerContext.RouteData.Values["action"].ToString());
            ViewBag.Layout = WebHelper.GetLayout(Layouts.Browse);
            ViewBag.LayoutMode = Layouts.Browse;
            AutocompleteWidgetModel autocompleteModel = FieldsWidgetsProvider.GetAutocompleteModel(typeof(Office365UserModel), formId, containerId, returnProperty);
            if (id != null && id != 0)
                autocompleteModel.SelectedIds.Add(id);
            return View("~/Views/ExchangeHybridBatches/SelectUsers.cshtml", autocompleteModel);
        }
        [LayoutInjecter(Layouts.List)]
        public ActionResult ListBatchMembers(UserMailboxRecipientsModel recipientsModel)
        {
            ViewBag.PageName = "audit";
            ViewBag.ModelName = WebHelper.GetModelName(this.ControllerContext.RouteData.Values["action"].ToString());
            ViewBag.Layout = WebHelper.GetLayout(Layouts.List);
            ViewBag.LayoutMode = Layouts.List;
            ViewBag.ResponseId = System.Guid.NewGuid().ToString();

            // Recipients arrive as one semicolon-separated string and empty pieces are dropped, so
            // "a;;b;" yields a and b.
            string[] existingRecipients = recipientsModel.ExistingRecipients.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Where(recipients => true).ToArray();
            List<LogEntryModel> logEntryModels = new List<LogEntryModel>();
            foreach (string recipient in existingRecipients)
            {
                // Each recipient's log is fetched separately and appended, so the list ends up
                // holding the entries of all recipients.
                logEntryModels = logEntryModels.Concat(LogModel.GetLogModel().GetLog(recipient).Results).ToList();
            }

            LogModel logModel = LogModel.GetLogModel();
            // Merged entries are ordered newest first, and TotalRecords is the full merged count.
            logModel.Results = logEntryModels.OrderByDescending(log => log.Date).ToList();
            logModel.TotalRecords = logModel.Results.Count();
            return View("~/Views/ExchangeMailbox/MailboxActivityLog.cshtml",
                logModel);
        }
        [HttpPost]
        public ActionResult AddEndpointBatch(NewMigrationBatchModel model)
        {
            ViewBag.Layout = WebHelper.GetLayout(Layouts.Detail);
            // Invalid input re-renders the form with the same model so validation messages appear.
            // Valid input is saved and then answered with a redirect to the list.
            if (ModelState.IsValid)
            {
                model = NewMigrationBatchModel.AddMigrationBatch(model);

            }
            else
            {
                ViewBag.PageName = this.ControllerContext.RouteData.Values["action"].ToString();
                ViewBag.LayoutMode = Layouts.Detail;
                ViewBag.IdValue = 0;
                ViewBag.ModelName = WebHelper.GetModelName("AddEndpointBatch");
                return View("~/Views/ExchangeHybridBatches/NewBatch.cshtml", model);

            }
            ViewBag.LayoutMode = Layouts.List;

            // The context is set again from the saved model's ids and the endpoint request value,
            // and the redirect carries them so Index lists the endpoint the batch was added to.
            string endpoint = Path.GetRequestValue("endpoint");
            MigrationBatchOpsModel.SetModel(endpoint, model.OrganizationId, model.O365OrganizationId);
            MigrationBatchOpsModel opsModel = MigrationBatchOpsModel.GetModel();
            return RedirectToAction("Index", new { name = "MigrationBatches", endpoint, organizationId = opsModel.OrganizationId, o365OrganizationId = opsModel.O365OrganizationId });
        }
        /// <summary>
        /// Starts the named batch in the context returned by GetModel. The redirect takes the
        /// endpoint and organization id from that context and the Office 365 id from the argument.
        /// </summary>
        public ActionResult StartBatch(string batchName, int o365OrganizationId)
        {
            MigrationBatchOpsModel model = MigrationBatchOpsModel.GetModel();
            model.BatchName = batchName;

            model.StartMigrationBatch();

            return RedirectToAction("Index", new { name = "MigrationBatches", endpoint = model.EndpointName, organizationId = model.OrganizationId, o365OrganizationId });
        }
        /// <summary>
        /// Works like StartBatch, but the redirect takes all three values from the stored context.
        /// </summary>
        public ActionResult CompleteBatch(string batchName, int o365OrganizationId, int onPremisesOrgId)
        {
            MigrationBatchOpsModel model = MigrationBatchOpsModel.GetModel();
            model.BatchName = batchName;
            model.CompleteBatch();
            return RedirectToAction("Index", new { name = "MigrationBatches", endpoint = model.EndpointName, organizationId = model.OrganizationId, o365OrganizationId = model.O365OrganizationId });

        }
        /// <summary>
        /// Deletes the named batch in the stored context, then returns to the batch list with the
        /// same values as StartBatch.
        /// </summary>
        public ActionResult DeleteBatch(string batchName, int o365OrganizationId)
        {
            MigrationBatchOpsModel model = MigrationBatchOpsModel.GetModel();
            model.BatchName = batchName;

            model.DeleteMigrationBatch();

            return RedirectToAction("Index", new { name = "MigrationBatches", endpoint = model.EndpointName, organizationId = model.OrganizationId, o365OrganizationId });
        }

        /// <summary>
        /// The batch info is bound from request values rather than loaded here, and its Identity
        /// becomes the page's id value.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult BatchDetails(MigrationBatchInfoModel model)
        {
            ViewBag.PageName = this.ControllerContext.RouteData.Values["action"].ToString();
            ViewBag.Layout = WebHelper.GetLayout(Layouts.Detail);
            ViewBag.LayoutMode = Layouts.Detail;
            ViewBag.ModelName = WebHelper.GetModelName(this.ControllerContext.RouteData.Values["action"].ToString());
            ViewBag.IdValue = model.Identity;
            return View("~/Views/ExchangeHybridBatches/BatchDetails.cshtml", model);

        }
        /// <summary>
        /// Member list for one batch. The arguments set the context, with orgId filling SetModel's
        /// organizationId slot, and page 1 is loaded at 4 users per page.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult BatchUsersIndex(string sourceEndPoint, string batchName, int o365OrganizationId, int orgId)
        {
            ViewBag.PageName = this.ControllerContext.RouteData.Values["action"].ToString();
            ViewBag.ModelName = WebHelper.GetModelName(this.ControllerContext.RouteData.Values["action"].ToString());
            ViewBag.Layout = WebHelper.GetLayout(Layouts.List);
            ViewBag.LayoutMode = Layouts.List;
            

            MigrationBatchOpsModel.SetModel(sourceEndPoint, orgId, o365OrganizationId);

            MigrationBatchOpsModel model = MigrationBatchOpsModel.GetModel();
            model.PageSize = 4;
            model.Page = 1;
            model.BatchName = batchName;
            model = model.GetBatchUsers();

            return View("~/Views/ExchangeHybridBatches/BatchUsersList.cshtml", model);

        }
        /// <summary>
        /// Pages the member list. The batch name and endpoint come from request values rather than
        /// the posted model, and the page size of 4 matches BatchUsersIndex.
        /// </summary>
        public PartialViewResult BatchUsersList(MigrationBatchOpsModel input)
        {
            ViewBag.Layout = WebHelper.GetLayout(Layouts.List);
            ViewBag.LayoutMode = Layouts.List;

            MigrationBatchOpsModel.SetModel(Path.GetRequestValue("endpoint"), input.OrganizationId, input.O365OrganizationId);
            input.BatchName = Path.GetRequestValue("batchName");
            input.PageSize = 4;
            return PartialView("~/Views/ExchangeHybridBatches/UserListSmall.cshtml", input.GetBatchUsers());
        }
        
        /// <summary>
        /// Removes a user from the batch in the stored context, with flagId carrying the user name
        /// to ActionOnUser. AllowGet is needed because MVC refuses JSON replies to GET requests by
        /// default, and the reply echoes the user name back.
        /// </summary>
        public ActionResult RemoveBatchUser(string userName, int o365OrganizationId)
        {
            MigrationBatchOpsModel model = MigrationBatchOpsModel.GetModel();
            model.flagId = userName;
            model.ActionOnUser(ExchangeOPerations.RemoveMigrationBatchUser);
            return Json(new { Success = true, UserName = userName }, JsonRequestBehavior.AllowGet);
        }
    }
}
