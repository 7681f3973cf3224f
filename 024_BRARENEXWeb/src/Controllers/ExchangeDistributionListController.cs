/*
 * Serves the web pages and JSON endpoints for an organization's Exchange distribution lists: list
 * and search, dashboard, creation and deletion, members, administrators, three kinds of sender
 * list, advanced properties and extra email addresses. Nearly every action goes through the one
 * ExchangeDistributionListServiceClient made in the constructor, and member and mailbox data also
 * come from new ExgMailboxServiceClient instances. MembersModel builds the shared catalogue of the
 * organization's other lists and its mailboxes, which the dashboard, members page and
 * administrators page each filter or re-tick. After every save the POST actions reload from the
 * back end, so the page shows what the back end now holds, with the save's status laid over it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.CResource;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Models.Shared;
using HCOrganizations = BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Common.Logging;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state lets requests from one session run side by side instead of queuing
    /// on the session lock.
    /// </summary>
    [System.Web.Mvc.SessionState(SessionStateBehavior.ReadOnly)]
    public class ExchangeDistributionListController : BaseController
    {
        /// <summary>
        /// MVC makes a controller per request, so each request gets its own client.
        /// </summary>
        private readonly ExchangeDistributionListServiceClient _serviceClient;

        public ExchangeDistributionListController()
        {
            _serviceClient = new ExchangeDistributionListServiceClient();
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult DistributionListDashboard(int listId)
        {
            var list = _serviceClient.GetDistributionList(listId);
            // The id comes from the route, so the view has it whatever the back end returned.
            list.ExchangeDistributionListId = listId;
            // The dashboard shows only current members: the full catalogue is built and only
            // ticked entries are kept. On a failed load MembersModel is skipped, which avoids its
            // back-end calls.
            list.ExchangeRecipients = list.IsSuccess ? MembersModel(listId, list).ExchangeRecipients.Where(r => r.IsSelected).ToList() : new List<ExchangeRecipientModel>();
            return View(list);
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName = "")
        {
            // The name is stored only when one is passed, so opening the page without a name keeps
            // the one stored earlier.
            Session["organizationId"] = organizationId;
            if (organizationName != string.Empty)
                Session["organizationName"] = organizationName;
            // The view uses this id to build its links and its search request for the list
            // partial.
            ViewBag.organizationId = organizationId;
            return View();
        }

        public PartialViewResult ListDistributionList(ExchangeDistributionListSearchModel distributions)
        {
            var lists = _serviceClient.ListDistributionLists(distributions);
            ViewBag.organizationId = distributions.OrganizationId;
            return PartialView(lists);
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        [ValidateRights("ExchangeDistributionList-AddExchangeDistributionList", PermissionActions.Alert)]
        public ActionResult AddDistributionList(int organizationId)
        {
            ViewBag.organizationId = organizationId;
            return View();
        }

        public ActionResult DistributionListSendOnBehalf(int distributionListId)
        {
            // The three sender pages share one view; each passes its back-end route name, its
            // caption key and the POST action its form targets. Send-on-behalf saves through
            // SaveDistributionListSendOnBehalf, while the other two post back to their own names.
            return SendersView(distributionListId, "send-on-behalf", "SendOnBehalf", "SaveDistributionListSendOnBehalf");
        }

        public ActionResult DistributionListAcceptedSenders(int distributionListId)
        {
            return SendersView(distributionListId, "accepted-senders", "AcceptedSenders", "DistributionListAcceptedSenders");
        }

        public ActionResult DistributionListRejectedSenders(int distributionListId)
        {
            return SendersView(distributionListId, "rejected-senders", "RejectedSenders", "DistributionListRejectedSenders");
        }

        public ActionResult EditDistributionListAdministrator(int distributionListId)
        {
            return View(AdministratorsModel(distributionListId));
        }

        public ActionResult EditDistributionListMember(int distributionListId)
        {
            var list = _serviceClient.GetDistributionList(distributionListId);
            return View(MembersModel(distributionListId, list));
        }

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetDistributionListMembers(int id, string formId, string containerId, string returnProperty)
        {
            return null;
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListDistributionListMembers(UserMailboxRecipientsModel recipientsModel)
        {
            return null;
        }

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetDistributionListAdministrators(int id, string formId, string containerId, string returnProperty)
        {
            // Renders the administrator editor with the same model as
            // EditDistributionListAdministrator; only id is used, and the other parameters are
            // ignored.
            return View("EditDistributionListAdministrator", AdministratorsModel(id));
        }

        public JsonResult GetRecipientType(bool isActiveDirectory = false)
        {
            return null;
        }

        public ActionResult EditAdvanceProperties(int distributionListId)
        {
            return View(_serviceClient.GetProperties(distributionListId));
        }

        [HttpGet]
        public JsonResult GetAllExgCResources(int organizationId)
        {
            return null;
        }

        public ActionResult EditDistributionListEmailAddresses(int distributionListId)
        {
            var list = _serviceClient.GetDistributionList(distributionListId);
            // The id is stamped from the route so the view's forms can post it back.
            list.ExchangeDistributionListId = distributionListId;
            return View(list);
        }

        [HttpPost]
        public ActionResult AddDistributionList(ExchangeDistributionListModel model)
        {
            ViewBag.organizationId = model.OrganizationId;
            var response = _serviceClient.AddDistributionList(model);
            // On failure the typed name and address are copied back, so the form is refilled
            // rather than blank; on success the response is shown as it is.
            if (!response.IsSuccess)
            {
                response.DisplayName = model.DisplayName;
                response.EmailAddress = model.EmailAddress;
            }

            return View(response);
        }

        [HttpPost]
        public ActionResult SaveDistributionListSendOnBehalf(
            ExchangeDistributionListSendOnBehalfModel distributionListRecipients)
        {
            // Sends the posted addresses for this kind, then SendersView reads them back, so the
            // page shows the stored set with this save's status above it.
            var status = _serviceClient.UpdateSenders(distributionListRecipients.ExchangeDistributionListId, "send-on-behalf", distributionListRecipients.RecipientsAddresses);
            return SendersView(distributionListRecipients.ExchangeDistributionListId, "send-on-behalf", "SendOnBehalf", "SaveDistributionListSendOnBehalf", status);
        }

        [HttpPost]
        public ActionResult DistributionListAcceptedSenders(
            ExchangeDistributionListAcceptedSenderModel distributionListAcceptedSender)
        {
            var status = _serviceClient.UpdateSenders(distributionListAcceptedSender.ExchangeDistributionListId, "accepted-senders", distributionListAcceptedSender.RecipientsAddresses);
            return SendersView(distributionListAcceptedSender.ExchangeDistributionListId, "accepted-senders", "AcceptedSenders", "DistributionListAcceptedSenders", status);
        }

        [HttpPost]
        public ActionResult DistributionListRejectedSenders(
            ExchangeDistributionListRejectedSenderModel distributionListRejectedSender)
        {
            var status = _serviceClient.UpdateSenders(distributionListRejectedSender.ExchangeDistributionListId, "rejected-senders", distributionListRejectedSender.RecipientsAddresses);
            return SendersView(distributionListRejectedSender.ExchangeDistributionListId, "rejected-senders", "RejectedSenders", "DistributionListRejectedSenders", status);
        }

        [HttpPost]
        public ActionResult EditDistributionListAdministrator(ExchangeDistributionListAdminModel model)
        {
            // With nothing posted the collection binds as null, and an empty list is sent in its
            // place.
            var status = _serviceClient.UpdateAdministrators(model.ExchangeDistributionListId, model.ExchangeRecipients ?? new List<ExchangeRecipientModel>());
            // The catalogue is rebuilt after the update so the ticks reflect the stored
            // administrators.
            var admins = AdministratorsModel(model.ExchangeDistributionListId);
            // The save's outcome is shown only when the reload worked; if the reload failed, its
            // own error stays on the page instead.
            if (admins.IsSuccess)
            {
                admins.IsSuccess = status.IsSuccess;
                admins.ErrorDesc = status.ErrorDesc;
            }
            // The page shows the recipients afresh, not the ticks posted.
            ModelState.Clear();
            // Tells the view a save has just happened, so it shows the outcome.
            ViewBag.Saved = true;
            return View(admins);
        }

        [HttpPost]
        public ActionResult EditDistributionListMember(ExchangeDistributionListMemberModel distributionListMembers)
        {
            var recipients = distributionListMembers.ExchangeRecipients ?? new List<ExchangeRecipientModel>();
            // Only ticked lists (MailboxId 0) go to UpdateMembers; mailboxes are changed below,
            // one at a time.
            var status = _serviceClient.UpdateMembers(distributionListMembers.ExchangeDistributionListId, recipients.Where(r => r.IsSelected && r.MailboxId == 0));
            // a mailbox joins or leaves the list through its memberships, as on the mailbox's own page
            var list = _serviceClient.GetDistributionList(distributionListMembers.ExchangeDistributionListId);
            // The ids of mailboxes the back end holds in the list before any change, read from
            // each mailbox's own memberships.
            var held = MembersModel(distributionListMembers.ExchangeDistributionListId, list).ExchangeRecipients.Where(r => r.MailboxId > 0 && r.IsSelected).Select(r => r.MailboxId).ToList();
            // Only posted mailboxes whose tick differs from the stored state are changed, and
            // TakeWhile stops at the first failure, including a failed UpdateMembers. Example:
            // held {5, 7}; posted 5 ticked, 7 unticked, 9 ticked gives remove 7 and add 9, and
            // leaves 5 alone.
            foreach (var mailbox in recipients.Where(r => r.MailboxId > 0 && r.IsSelected != held.Contains(r.MailboxId)).TakeWhile(r => status.IsSuccess))
            {
                // The change names the mailbox and identifies the list by its email address.
                var change = new ExchangeRecipientsModel { MailboxId = mailbox.MailboxId, ExchangeRecipients = new List<ExchangeRecipientModel> { new ExchangeRecipientModel { EmailAddress = list.EmailAddress } } };
                // Ticked means add to the list, unticked means remove; the status is kept so the
                // loop and the page see the latest outcome.
                status = mailbox.IsSelected ? new ExgMailboxServiceClient().AddUserMailboxToList(change) : new ExgMailboxServiceClient().RemoveUserMailboxFromList(change);
            }
            // The list fetched before the changes still supplies the header fields; the recipients
            // are read again. The status is that of the last call made, which is either success or
            // the first failure.
            var model = MembersModel(distributionListMembers.ExchangeDistributionListId, list);
            model.IsSuccess = status.IsSuccess;
            model.ErrorDesc = status.ErrorDesc;
            ViewBag.Saved = true;
            return View(model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeDistributionList-AddExchangeDistributionList", PermissionActions.Alert)]
        public ActionResult DeleteDistributionList(int distributionListId)
        {
            var response = _serviceClient.DeleteDistributionList(distributionListId);
            // The client script gets only whether the delete succeeded.
            return Json(response.IsSuccess);
        }

        /// <summary>
        /// The members page of a list: the organization's other lists and its mailboxes, those the list
        /// holds selected.
        /// </summary>
        private ExchangeDistributionListMemberModel MembersModel(int distributionListId, ExchangeDistributionListModel list)
        {
            // Header fields and load status are copied from the fetched list, and the recipients
            // start empty so the views never get null.
            var model = new ExchangeDistributionListMemberModel
            {
                ExchangeDistributionListId = distributionListId,
                DisplayName = list.DisplayName,
                EmailAddress = list.EmailAddress,
                OrganizationId = list.OrganizationId,
                IsSuccess = list.IsSuccess,
                ErrorDesc = list.ErrorDesc,
                ExchangeRecipients = new List<ExchangeRecipientModel>()
            };
            if (!list.IsSuccess)
            {
                // On a failed load the model keeps the list's error, and no further back-end calls
                // are made.
                return model;
            }

            // The member ids are compared with other lists' ids, so a list counts as a member
            // exactly when its id appears here.
            var members = _serviceClient.GetMembers(distributionListId).Select(m => m.DistributionListMemberId).ToList();
            // All of the organization's lists except this one, so a list is never offered as its
            // own member.
            var others = _serviceClient.ListDistributionLists(new ExchangeDistributionListSearchModel { OrganizationId = list.OrganizationId }).DistributionList
                .Where(l => l.ExchangeDistributionListId != distributionListId);
            foreach (var other in others)
            {
                model.ExchangeRecipients.Add(new ExchangeRecipientModel
                {
                    DistributionListMemberId = other.ExchangeDistributionListId,
                    DisplayName = other.DisplayName,
                    EmailAddress = other.EmailAddress,
                    IsSelected = members.Contains(other.ExchangeDistributionListId)
                });
            }

            // A null response, or one with no Mailboxes, gives an empty set rather than an
            // exception.
            var mailboxes = new ExgMailboxServiceClient().GetAllExgMailboxs(new ExgMailboxSearchModel { OrganizationId = list.OrganizationId })?.Mailboxes ?? new List<ExgMailboxModel>();
            foreach (var mailbox in mailboxes)
            {
                // One call per mailbox; a mailbox is ticked when any of its lists has this list's
                // email address, compared ignoring case.
                var lists = new ExgMailboxServiceClient().GetExchangeMailboxDistributionLists(mailbox.MailboxId)?.ExchangeRecipients ?? new List<ExchangeRecipientModel>();
                model.ExchangeRecipients.Add(new ExchangeRecipientModel
                {
                    MailboxId = mailbox.MailboxId,
                    DisplayName = mailbox.DisplayName,
                    EmailAddress = mailbox.PrimarySMTPAddress,
                    IsSelected = lists.Any(l => string.Equals(l.EmailAddress, list.EmailAddress, StringComparison.OrdinalIgnoreCase))
                });
            }

            // Only list member ids are kept here, comma-joined: members 3 and 8 give "3,8".
            model.ExistingRecipients = string.Join(",", members);
            return model;
        }

        /// <summary>
        /// The administrators page of a list: the recipients of its members page, its administrators ticked.
        /// </summary>
        private ExchangeDistributionListAdminModel AdministratorsModel(int distributionListId)
        {
            // The list is fetched once here and passed to MembersModel, which then doesn't fetch
            // it again.
            var list = _serviceClient.GetDistributionList(distributionListId);
            var offered = MembersModel(distributionListId, list);
            // Administrators are email addresses; on a failed load there are none, and the
            // catalogue is empty as well.
            var admins = list.IsSuccess ? _serviceClient.GetAdministrators(distributionListId) : new List<string>();
            foreach (var recipient in offered.ExchangeRecipients)
            {
                // Membership ticks are overwritten: a recipient is ticked only if its address
                // matches an administrator ignoring case, so "Ann@x" ticks "ann@x".
                recipient.IsSelected = admins.Contains(recipient.EmailAddress, StringComparer.OrdinalIgnoreCase);
            }

            // RecipientsAddresses holds the raw administrator addresses, including any that match
            // nothing in the catalogue.
            return new ExchangeDistributionListAdminModel
            {
                ExchangeDistributionListId = distributionListId,
                DisplayName = list.DisplayName,
                EmailAddress = list.EmailAddress,
                OrganizationId = list.OrganizationId,
                IsSuccess = list.IsSuccess,
                ErrorDesc = list.ErrorDesc,
                ExchangeRecipients = offered.ExchangeRecipients,
                RecipientsAddresses = admins
            };
        }

        /// <summary>
        /// A page of the list's senders of a kind (its back-end route's name), captioned by captionKey and saved
        /// by saveAction: the addresses held; after a save, its outcome above them.
        /// </summary>
        private ActionResult SendersView(int distributionListId, string kind, string captionKey, string saveAction, StatusModel saved = null)
        {
            var list = _serviceClient.GetDistributionList(distributionListId);
            // The id is stamped from the route so the form posts it back to saveAction.
            list.ExchangeDistributionListId = distributionListId;
            if (list.IsSuccess)
            {
                // Senders are read only after a good load; otherwise the view shows the list's
                // error.
                list.RecipientsAddresses = _serviceClient.GetSenders(distributionListId, kind);
            }

            // A GET passes no status, so the outcome block appears only after a save.
            if (saved != null)
            {
                list.Status = saved;
                ViewBag.Saved = true;
            }

            ViewBag.CaptionKey = captionKey;
            ViewBag.SaveAction = saveAction;
            // All three kinds render one view, told apart by the caption and save action in
            // ViewBag.
            return View("DistributionListSenders", list);
        }

        private bool ValidateMembers(int distributionListId, string existingRecipients, string recipients,
            string containerId = "")
        {
            return true;
        }

        [HttpPost]
        public ActionResult EditAdvanceProperties(
            ExchangeDistributionListAdvancePropertiesModel distributionListPropertiesModel)
        {
            // The properties are read back after the update, so the page shows stored values with
            // this save's status.
            var status = _serviceClient.UpdateProperties(distributionListPropertiesModel);
            var model = _serviceClient.GetProperties(distributionListPropertiesModel.ExchangeDistributionListId);
            model.Status = status;
            ViewBag.Saved = true;
            return View(model);
        }

        #region "Email Address Operation"

        public PartialViewResult ListDistributionListEmailAddresses(int distributionListId)
        {
            // The partial renders the list's address table, which the add, delete and set-primary
            // actions below change.
            return PartialView(_serviceClient.GetEmailAddresses(distributionListId));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeDistributionList-AddExchangeDistributionList", PermissionActions.Alert)]
        public JsonResult AddDistributionListEmailAddresses(int distributionListId, string emailaddress,
            string organizationMSOLId = "")
        {
            // The service's response is returned as JSON as it is; organizationMSOLId is accepted
            // but not passed on.
            return Json(_serviceClient.AddEmailAddress(distributionListId, emailaddress), JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeDistributionList-AddExchangeDistributionList", PermissionActions.Alert)]
        public JsonResult DeleteDistributionListEmailAddresses(int distributionListId, string emailaddress,
            string organizationMSOLId = "")
        {
            // Like the add action, this returns the service's response as JSON, and
            // organizationMSOLId is not used.
            return Json(_serviceClient.DeleteEmailAddress(distributionListId, emailaddress), JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeDistributionList-AddExchangeDistributionList", PermissionActions.Alert)]
        public JsonResult SetPrimaryDistributionListEmailAddresses(int distributionListId, string emailaddress,
            string organizationMSOLId = "")
        {
            // The chosen address is passed to SetPrimaryEmailAddress, and its response goes back
            // as JSON.
            return Json(_serviceClient.SetPrimaryEmailAddress(distributionListId, emailaddress), JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetUserMailboxRecipients(int distributionListId, string formId, bool flag = false)
        {
            return null;
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListMbxUsers(UserMailboxRecipientsModel userMailboxRecipientsModel)
        {
            return null;
        }

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetRecipients(int organizationId)
        {
            return null;
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListRecipients(UserMailboxRecipientsModel userMailboxRecipientsModel)
        {
            return null;
        }

        #endregion

        #region "Existing Distribution List"

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetExistingDistributionList(int organizationId, int serverRoleId, string organizationName,
            string listType, string mailDomainName)
        {
            return null;
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListExistingDistributionLists(int organizationId, int serverRoleId, string organizationName,
            string listType, string mailDomainName, string recipientName = "")
        {
            return null;
        }

        #endregion
    }
}
