/*
 * Serves the pages and AJAX endpoints for managing Skype response queues: a list page whose grid
 * rows come from ListSkypeResponseQueues, an add/edit form, deletion, and JSON lookups of call
 * actions, queues and response-group members. All data access goes through the single service
 * client created in the constructor. Filters are passed to it as condition strings built by
 * concatenation, each clause starting with " and ". The organization list and the call-action
 * lists are only read from session keys here, and the caller's role comes from a cookie or from
 * the base controller. The add form posts back to AddResponseQueue, which either updates an
 * existing queue or creates one and answers with a URL back to the form for the new queue id.
 */
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Roles;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.WebPages;

namespace BRARENEX.Web.Controllers
{
    using ActionType = BRARENEX.Web.Models.Skype.SkypeCallActionType;

    /// <summary>
    /// Read-only session state means requests to this controller do not take the exclusive session
    /// lock, so several of these AJAX calls from one user can run at once; the actions here only
    /// read from Session.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class SkypeResponseQueuesController : BaseController
    {
        /// <summary>
        /// One client per controller instance; every action below reaches queue, type-item,
        /// resource and recipient data through it.
        /// </summary>
        private readonly SkypeResponseQueuesServiceClient _skypeResponseQueuesServiceClient;
        public SkypeResponseQueuesController() { _skypeResponseQueuesServiceClient = new SkypeResponseQueuesServiceClient(); }
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName)
        {
            // The list page starts with an empty SessionEngaged model; its grid rows are loaded
            // afterwards by ListSkypeResponseQueues.
            SessionEngaged responseGroup = new SessionEngaged();
            return View(responseGroup);
        }
        /// <summary>
        /// Builds one page of the queue grid for a jQuery DataTable: search fields become a
        /// condition string, the service returns the page plus display and total counts through out
        /// parameters, and the role decrypted from the cookie reaches the partial view through
        /// ViewBag.
        /// </summary>
        public PartialViewResult ListSkypeResponseQueues(SkypeQueueSearchModel searchModel)
        {
            int totalDisplayed = 0;
            int totalRecords = 0;

            List<SkypeQueueModel> responseQueues = new List<SkypeQueueModel>();
            JQueryDataTableResult<SkypeQueueModel> result;
            string conditionList = "";
            // The name filter is a case-insensitive Contains inside a double-quoted literal.
            // Backslashes are doubled before quotes are escaped, so the backslash added in front
            // of a quote is not doubled again; for example a"b becomes a\"b and a\b becomes a\\b.
            // An empty name adds no clause.
            conditionList += searchModel.Name.IsEmpty() ? "" : " and Name.ToLower().Contains(\"" + searchModel.Name.ToLower().Replace("\\", "\\\\").Replace("\"", "\\\"") + "\")";
            // OrganizationId is nullable here; both null and 0 mean no organization filter, and
            // any other value adds an equality clause.
            if (searchModel.OrganizationId != 0 && searchModel.OrganizationId != null)
                conditionList += " and OrganizationId =" + searchModel.OrganizationId + "";

            // Any sort order other than Ascending is passed on as Descending; totalDisplayed and
            // totalRecords are filled by the service and feed the paging info below.
            responseQueues = _skypeResponseQueuesServiceClient.ListSkypeResponseQueues(searchModel.DataTableObjectModel.JQueryDataTableParamModel, (searchModel.DataTableObjectModel.JQueryDataTableParamModel.SortingOrder).Equals(BusinessConstants.SortOrder.Ascending) ? BusinessConstants.SortOrder.Ascending : BusinessConstants.SortOrder.Descending, searchModel.DataTableObjectModel.JQueryDataTableParamModel.SortingColumns, out totalDisplayed, out totalRecords, conditionList);

            // When the service reports zero displayed rows, the result is flagged empty and
            // carries the NoRecordsExists message.
            result = responseQueues.ToJQueryDataTableResult(searchModel.DataTableObjectModel.JQueryDataTableParamModel, totalRecords, totalDisplayed, totalDisplayed == 0, BusinessConstants.LibraryGeneralMessages.NoRecordsExists);

            RoleModel role = new RoleModel();
            // The role system name is decrypted from the role cookie with the shared passphrase;
            // without the cookie it stays an empty string, so the grid view gets a role with no
            // name.
            role.SystemName = (HttpContext.Request.Cookies[BusinessConstants.role] != null) ? StringCipher.Decrypt(HttpContext.Request.Cookies[BusinessConstants.role].Value, BusinessConstants.EncryptionPassPhrase) : "";
            ViewBag.Roles = role;
            return PartialView(BusinessConstants.SkypeQueue.SkypeResponseGroupGridPartialViewPath, result);
        }
        /// <summary>
        /// Shows the add/edit form. queueId 0 means a new queue, while a non-zero id loads that
        /// queue into the model. organizationId only preselects an organization from the session
        /// list; an id not in that list leaves Organization null.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        [ValidateRights("SkypeQueue-AddSkypeResponseQueue", PermissionActions.Alert)]
        public ViewResult AddResponseQueue(int organizationId = 0, int queueId = 0)
        {
            int totalRows;
            int totalDisplayed;

            SkypeQueueModel model = new SkypeQueueModel();
            model.IsAddMode = true;

            OrganizationModel organizationmodel = new OrganizationModel();
            organizationmodel.Organizations = Session[BusinessConstants.OrganizationsDataSource] as List<OrganizationModel>;
            model.OrganizationDataSource = organizationmodel.Organizations;
            model.Organization = model.OrganizationDataSource?.Where(x => x.OrganizationId == organizationId).FirstOrDefault();
            model.IsAddMode = true;

            // Without an organization list in session the form is returned at once, so the
            // call-action combobox data is not built in that case.
            if (model.OrganizationDataSource == null || model.OrganizationDataSource.Count == 0)
                return View(BusinessConstants.SkypeQueue.AddResponseGroupPartialViewPath, model);

            Queue quueDetail = new Queue();
            OrganizationQueueModel organizationQueue = new OrganizationQueueModel();
            if (model.Organization == null || model.Organization.OrganizationId == 0)
                organizationQueue.OrganizationId = 0;
            else
                organizationQueue.OrganizationId = model.Organization.OrganizationId;
            organizationQueue.QueueId = queueId;
            // Only a non-zero queue id triggers a lookup: the queue is fetched as a single-row
            // result filtered by QueueId, and its organization then replaces the one taken from
            // the query string.
            if (queueId != 0)
            {
                string conditionList = " and QueueId==" + queueId + "";
                quueDetail = _skypeResponseQueuesServiceClient.ListQueue(0, 1, BusinessConstants.SortOrder.Ascending, "QueueId", out totalDisplayed, out totalRows, conditionList).FirstOrDefault();
                model.PopulateViewModel(quueDetail);
                organizationQueue.OrganizationId = model.OrganizationId;
            }

            TypeItemModel callActionType = new TypeItemModel();
            callActionType.TypeId = (int)BusinessConstants.TypeItemType.CallActionType;
            callActionType.TypeItems = new List<TypeItem>();
            // A None entry with id 0 is put first, so the combobox has a no-call-action option
            // even when the service returns no type items.
            callActionType.TypeItems.Add(new TypeItem { TypeItemId = 0, TypeId = (int)BusinessConstants.TypeItemType.CallActionType, TypeItemName = "None" });

            // Only type items of the call-action type that are not flagged deleted are appended
            // after None.
            string assginCallActionConditionList = " and TypeId==" + (int)BusinessConstants.TypeItemType.CallActionType +
                                                   " and IsDeleted == false";
            callActionType.TypeItems.AddRange(_skypeResponseQueuesServiceClient.GetTypeItems(assginCallActionConditionList));
            callActionType.CreatedBy = CurrentUserId;
            callActionType.ModifiedBy = CurrentUserId;
            model.CallActionTypeDataSource = new AyncComboboxDataOptionModel().ToTypeItemsDataSource(callActionType);
            model.OrganizationDataSource = organizationmodel.Organizations;

            return View(BusinessConstants.SkypeQueue.AddResponseGroupPartialViewPath, model);
        }

        /// <summary>
        /// Saves the form. In add mode, the queue id posted under the CallActionId form key decides
        /// between updating that queue and creating a new one; otherwise the queue is looked up by
        /// ResponseQueueId and OrganizationId. Success stores a localized message in TempData and
        /// returns JSON with the list URL; any exception becomes a 400 response carrying the
        /// exception message.
        /// </summary>
        [HttpPost]
        public ActionResult AddResponseQueue(SkypeQueueModel model)
        {
            try
            {
                if (model.IsAddMode)
                {
                    // ToId turns a missing or non-numeric form value into 0, giving the condition
                    // QueueId == 0.
                    var CallActionId = ToId(Request.Form[BusinessConstants.CallActionId]);
                    var conditionList = " and QueueId == " + CallActionId + "";
                    Queue queue = _skypeResponseQueuesServiceClient.ListQueue(1, 1, BusinessConstants.SortOrder.Ascending, BusinessConstants.OrderBy, out _,
                        out var totalRecords, conditionList).FirstOrDefault();
                    // An existing queue is overwritten field by field from the model, whose names
                    // differ from the queue's: MaximumCalls goes to OverflowThreshold,
                    // TimeoutPeriod to TimeoutThreshold, and OverflowAddress and TimeoutAddress to
                    // the action targets. PopulateAddModel then runs before UpdateQueue.
                    if (queue != null)
                    {
                        queue.DisplayName = model.ResponseQueueName;
                        queue.OrganizationId = model.OrganizationId;
                        queue.ModifiedBy = CurrentUserId;
                        queue.AgentAlertTime = model.AgentAlertTime;
                        queue.LanguageId = model.LanguageId;
                        queue.TimeoutThreshold = model.TimeoutPeriod;
                        queue.EncodingCodeId = model.EncodingCodeId;
                        queue.OverflowActionParam = model.OverflowActionParam;
                        queue.OverflowActionTarget = model.OverflowAddress;
                        queue.OverflowText = model.OverflowText;
                        queue.OverflowThreshold = model.MaximumCalls;
                        queue.OverflowThresholdAction = model.OverflowAction;
                        queue.ServiceLevelPercentage = model.ServiceLevelPercentage;
                        queue.ServiceLevelThreshold = model.ServiceLevelThreshold;
                        queue.TimeoutActionParam = model.TimeoutActionParam;
                        queue.TimeoutActionTarget = model.TimeoutAddress;
                        queue.TimeoutActionType = model.TimeoutAction;
                        queue.TimeoutText = model.TimeoutText;
                        queue.PopulateAddModel();
                        _skypeResponseQueuesServiceClient.UpdateQueue(queue);
                        TempData[BusinessConstants.SuccessMessage] = _skypeResponseQueuesServiceClient.GetResourceValueByKey("Queue_UpdateSuccessfully");
                        return Json(new { success = true, url = "SkypeResponseQueues/Index?organizationId=" + model.OrganizationId + "&Name=" + model.OrganizationName + "" }, JsonRequestBehavior.AllowGet);

                    }
                    else
                    {
                        // No queue with that id was found, so the model itself is prepared and
                        // added; AddQueue returns the new queue's id, which goes into the URL
                        // below.
                        model.PopulateAddModel();
                        var queueId = _skypeResponseQueuesServiceClient.AddQueue(model);

                        // Status 300 with a URL to AddResponseQueue for the new queue id sets this
                        // answer apart from the 200 success answers, which return the list URL
                        // instead.
                        ControllerContext.HttpContext.Response.StatusCode = 300;
                        return Json(new { url = "SkypeResponseQueues/AddResponseQueue?organizationId=" + model.OrganizationId + "&queueId=" + queueId + "" }, JsonRequestBehavior.AllowGet);

                    }
                }

                int totalRows;
                int totalDisplayed;

                OrganizationModel organizationmodel = new OrganizationModel();
                organizationmodel.Organizations = Session[BusinessConstants.OrganizationsDataSource] as List<OrganizationModel>;
                model.OrganizationDataSource = organizationmodel.Organizations;

                // Edit mode looks the queue up by both its id and its organization, so an id
                // paired with a different organization matches nothing.
                string conditionLists = " and QueueId == " + model.ResponseQueueId + " and OrganizationId="+model.OrganizationId;
                Queue queueDetail = _skypeResponseQueuesServiceClient.ListQueue(0, 1, BusinessConstants.SortOrder.Ascending,
                  "OrganizationId", out totalDisplayed, out totalRows, conditionLists).FirstOrDefault();
                // The model is populated from the stored queue before that same queue object is
                // passed to UpdateQueue.
                model.PopulateViewModel(queueDetail);


                _skypeResponseQueuesServiceClient.UpdateQueue(queueDetail);
                TempData[BusinessConstants.SuccessMessage] = _skypeResponseQueuesServiceClient.GetResourceValueByKey("Queue_UpdateSuccessfully");
                return Json(new { success = true, url = "SkypeResponseQueues/Index?organizationId=" + model.OrganizationId + "&Name=" + model.OrganizationName + "" }, JsonRequestBehavior.AllowGet);

            }

            catch (Exception ex)
            {
                // Any exception in either mode ends here: the status becomes 400 and the exception
                // message is used both as the status description and as the JSON body.
                ControllerContext.HttpContext.Response.StatusCode = 400;
                return Json(ControllerContext.HttpContext.Response.StatusDescription = ex.Message, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Deletes one queue after the anti-forgery token and the SkypeQueue-AddSkypeResponseQueue
        /// right are checked. The queue is loaded by id first because DeleteQueue takes the queue
        /// object. Success returns the string success and leaves a localized message in TempData; a
        /// failure returns 400 with the exception message.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("SkypeQueue-AddSkypeResponseQueue", PermissionActions.Alert)]
        public ActionResult DeleteSkypeQueue(int queueId)
        {
            try
            {
                int totalDisplayed;
                int totalRows;
                string conditionList = " and QueueId == " + queueId + "";
                Queue queueDetail = _skypeResponseQueuesServiceClient.ListQueue(0, 1, BusinessConstants.SortOrder.Ascending,
                      "OrganizationId", out totalDisplayed, out totalRows, conditionList).FirstOrDefault();
                _skypeResponseQueuesServiceClient.DeleteQueue(queueDetail);
                TempData[BusinessConstants.SuccessMessage] = _skypeResponseQueuesServiceClient.GetResourceValueByKey("Queue_DeleteSuccessfully");
                return Json("success", JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                Response.StatusCode = 400;
                Response.StatusDescription = ex.Message;
                return Json(Response.StatusDescription, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Lists the response-group action types held in session as CallActionId/CallActionName
        /// pairs for a dropdown; Result is null when the session holds no list.
        /// </summary>
        public JsonResult GetResponseGroupCallActions()
        {
            return Json(new
            {
                Result = (HttpContext.Session[BusinessConstants.ResponseGroupActionTypes] == null) ? null : (HttpContext.Session[BusinessConstants.ResponseGroupActionTypes] as List<ActionType>).Select(x => new
                {
                    CallActionId = x.ActionTypeId,
                    CallActionName = x.Name
                })
            }, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Same shape as GetResponseGroupCallActions, but read from the workflow call-action
        /// session key.
        /// </summary>
        public JsonResult GetWorkflowCallActions()
        {
            return Json(new
            {
                Result = (HttpContext.Session[BusinessConstants.CallActionTypes] == null) ? null : (HttpContext.Session[BusinessConstants.CallActionTypes] as List<ActionType>).Select(x => new
                {
                    CallActionId = x.ActionTypeId,
                    CallActionName = x.Name
                })
            }, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Returns an organization's queues as text/value options, requesting 1000 rows sorted by
        /// descending QueueId.
        /// </summary>
        public JsonResult GetSkypeQueues(int organizationId)
        {
            string rolename = roleName;

            // With a role cookie present, only the Customer and Partner roles (the role name comes
            // from the base controller) are limited to organizationId, and other roles get no
            // condition, so all queues are listed. Without the cookie, the organization filter is
            // always applied.
            string conditionLists = "";
            if (HttpContext.Request.Cookies[BusinessConstants.role] != null)
            {
                if (rolename == BusinessConstants.Customer || rolename == BusinessConstants.Partner)
                {
                    if (organizationId == 0)
                    {
                        conditionLists = " and OrganizationId == " + organizationId + "";
                    }
                    else
                    {
                        conditionLists = " and OrganizationId == " + organizationId + "";
                    }
                }
            }
            else
            {
                conditionLists = " and OrganizationId == " + organizationId + "";
            }
            int totalRows;
            int totalDisplayed;

            List<Queue> queues = _skypeResponseQueuesServiceClient.ListQueue(1, 1000, BusinessConstants.SortOrder.Descending,
                "QueueId", out totalDisplayed, out totalRows, conditionLists);
            List<PickListModel> queueModel = queues.Select(x => new PickListModel
            {
                Name = x.DisplayName,
                PickListId = x.QueueId
            }).ToList();


            return Json(new
            {
                options = (queueModel == null) ? null : queueModel.Select(x => new
                {
                    text = x.Name,
                    value = x.PickListId
                })
            }, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Opens the member picker for a response group: the recipients model is built for the
        /// calling form, filled for group id, then rendered as the members control.
        /// </summary>
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetResponseGroups(int id, string formId)
        {
            UserMailboxRecipientsModel tempRecipientsModel = new UserMailboxRecipientsModel(formId);
            tempRecipientsModel.PopulateViewModel(id);
            return View(BusinessConstants.SkypeQueue.MembersControlPartial, tempRecipientsModel);
        }
        /// <summary>
        /// Fills the members grid for a response group; group id 0 yields an empty grid with the
        /// no-records message without calling the service.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult ListResponseGroups(UserMailboxRecipientsModel recipientsModel)
        {
            int totalDisplayed = 0;
            int totalRows = 0;

            List<MailboxRecipient> recipients = new List<MailboxRecipient>();
            MailboxRecipientsGrid result;

            if (recipientsModel.ResponseGroupId == 0)
                result = recipients.ToMailboxRecipientGridData(recipientsModel, 0, 0, recipientsModel.IsUserTab, recipientsModel.FormId, true, BusinessConstants.LibraryGeneralMessages.NoRecordsFoundMessageToDisplay);
            else
            {
                #region Generating Role-Condition

                string conditionList = "";

                // a customer or partner (its role and id from the session) sees the members of its own organizations' groups
                if (roleName == BusinessConstants.Customer || roleName == BusinessConstants.Partner)
                    conditionList += " and OwnerId == " + CurrentUserId + "";

                #endregion

                // IsUserTab selects the source: 1 lists user recipients and 2 lists location
                // recipients. Any other value leaves the list empty and both counts at 0, so the
                // grid shows the no-records message.
                switch (recipientsModel.IsUserTab)
                {
                    case 1:
                        recipients = _skypeResponseQueuesServiceClient.ListUserMailboxRecipients(recipientsModel.DataTableObjectModel.JQueryDataTableParamModel, (recipientsModel.DataTableObjectModel.JQueryDataTableParamModel.SortingOrder).Equals(BusinessConstants.SortOrder.Ascending) ? BusinessConstants.SortOrder.Ascending : BusinessConstants.SortOrder.Descending, recipientsModel.DataTableObjectModel.JQueryDataTableParamModel.SortingColumns, out totalDisplayed, out totalRows, conditionList, recipientsModel.ResponseGroupId);
                        break;
                    case 2:
                        recipients = _skypeResponseQueuesServiceClient.ListLocationRecipients(recipientsModel.DataTableObjectModel.JQueryDataTableParamModel, (recipientsModel.DataTableObjectModel.JQueryDataTableParamModel.SortingOrder).Equals(BusinessConstants.SortOrder.Ascending) ? BusinessConstants.SortOrder.Ascending : BusinessConstants.SortOrder.Descending, recipientsModel.DataTableObjectModel.JQueryDataTableParamModel.SortingColumns, out totalDisplayed, out totalRows, conditionList, recipientsModel.ResponseGroupId);
                        break;
                }

                result = recipients.ToMailboxRecipientGridData(recipientsModel.DataTableObjectModel.JQueryDataTableParamModel, totalRows, totalDisplayed, recipientsModel.IsUserTab, recipientsModel.FormId, totalDisplayed == 0, BusinessConstants.LibraryGeneralMessages.NoRecordsFoundMessageToDisplay);
            }
            return View(BusinessConstants.SkypeQueue.MemberGridPartialView, result);
        }

        /// <summary>
        /// Parses a form value into an id; TryParse leaves 0 for null, empty, non-numeric or
        /// out-of-range input. For example, "42" gives 42, while "abc" and "99999999999" both give
        /// 0.
        /// </summary>
        private static int ToId(string value)
        {
            int id;
            int.TryParse(value, out id);
            return id;
        }
    }
}
