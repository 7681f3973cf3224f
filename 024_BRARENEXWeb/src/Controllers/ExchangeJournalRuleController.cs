/*
 * Serves the pages for an organization's Exchange journal rules and passes each request to the
 * journal rule service client. The list page gets a search model that holds only the organization
 * ID, and ListJournalRules returns the rules as a partial view. The add form is filled with the
 * resources from ResourceList and redisplayed with the back end's error when a save fails. Delete
 * and enable/disable post, call the back end and then redirect to the list. ListAllMailboxes
 * returns mailbox options as JSON for a combobox.
 */
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// With a read-only session, requests can read session data but not write it, so ASP.NET does
    /// not lock the session and requests from one session are not serialized.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ExchangeJournalRuleController : BaseController
    {
        /// <summary>
        /// Created once per controller instance in the constructor, and used by every action except
        /// the resource and mailbox lookups, which create their own clients.
        /// </summary>
        private readonly ExchangeJournalRuleServiceClient _exchangeJournalRuleServiceClient;

        public ExchangeJournalRuleController()
        {
            _exchangeJournalRuleServiceClient = new ExchangeJournalRuleServiceClient();
        }
        
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId)
        {
            // The page carries only the organization ID, and the rules themselves come from
            // ListJournalRules.
            ExchangeJournalRuleSearchModel searchModel = new ExchangeJournalRuleSearchModel();
            searchModel.OrganizationId = organizationId;
            return View(searchModel);
        }

        public PartialViewResult ListJournalRules(ExchangeJournalRuleSearchModel searchModel)
        {
            // The organization's journal rules as the back end lists them.
            return PartialView(_exchangeJournalRuleServiceClient.GetAllExchangeJournalRules(searchModel));
        }


        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        [ValidateRights("ExchangeJournalRule-AddExchangeJournalRule", PermissionActions.Alert)]
        public ActionResult AddJournalRule(int organizationId)
        {
            ExchangeJournalRuleModel model = new ExchangeJournalRuleModel();
            
            model.OrganizationId = organizationId;
            // The resource dropdown on the form reads its options from ViewBag.Resources.
            ViewBag.Resources = ResourceList();
            return View(model);
        }

        [HttpPost]
        public ActionResult AddJournalRule(ExchangeJournalRuleModel model)
        {
            if (ModelState.IsValid)
            {
                // the journal mailbox's password is the form's Password
                model.JournalingMailboxPassword = model.Password;
                var added = _exchangeJournalRuleServiceClient.AddExchangeJournalRule(model);
                if (added != null && added.IsSuccess)
                    return RedirectToAction("Index", new { organizationId = model.OrganizationId });
                // The message falls back from ErrorDesc to ErrorCode to fixed text, so a null
                // result shows "The journal rule was not set up."
                ModelState.AddModelError(string.Empty, added?.ErrorDesc ?? added?.ErrorCode ?? "The journal rule was not set up.");
            }
            // ViewBag does not survive between requests, so the dropdown has to be filled again
            // whenever the form is redisplayed, whether the model was invalid or the save failed.
            ViewBag.Resources = ResourceList();
            return View(model);
        }

        /// <summary>
        /// The resources a journal rule can be set up for, as the back end lists them.
        /// </summary>
        private static SelectList ResourceList()
        {
            // A null result or a null Resources list becomes an empty list, so the SelectList is
            // never built from null.
            var resources = new ResourceServiceClient().GetAllResources(new BRARENEX.Web.Models.Resource.ResourceSearchModel())?.Resources ?? new List<BRARENEX.Web.Models.Resource.ResourceModel>();
            // Each option's value is ResourceId and its text is DisplayName.
            return new SelectList(resources, "ResourceId", "DisplayName");
        }


        /// <summary>
        /// The back end keeps one journal rule per organization and deletes it by the
        /// organization, so journalRuleId is not sent.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeJournalRule-AddExchangeJournalRule", PermissionActions.Alert)]
        public ActionResult DeleteJournalRule(int journalRuleId, int organizationId)
        {
            _exchangeJournalRuleServiceClient.DeleteExchangeJournalRule(organizationId);
            return RedirectToAction("Index", new { organizationId = organizationId});
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeJournalRule-AddExchangeJournalRule", PermissionActions.Alert)]
        public ActionResult EnDisableJournalRule(int journalRuleId, bool isEnabled, int organizationId)
        {
            // the back end switches the rule by the resource it is set up for
            var rule = _exchangeJournalRuleServiceClient.GetAllExchangeJournalRules(new ExchangeJournalRuleSearchModel { OrganizationId = organizationId })?.JournalRules?.FirstOrDefault(r => r.JournalMailboxId == journalRuleId);
            // The rule is matched by JournalMailboxId against journalRuleId. For example,
            // journalRuleId 7 matching a rule with ResourceId 3 sends ResourceId 3, and when no
            // rule matches, 0 is sent. Both EnableJournalRule and IsEnabled carry the same flag.
            _exchangeJournalRuleServiceClient.EnableDisableExchangeJournalRule(new ExchangeJournalRuleModel { OrganizationId = organizationId, EnableJournalRule = isEnabled, IsEnabled = isEnabled, ResourceId = rule?.ResourceId ?? 0 });
            return RedirectToAction("Index", new { organizationId = organizationId });
        }

        public JsonResult ListAllMailboxes(int organizationId)
        {
           
            // Only page 1 with a page size of 100 is requested, so an organization's mailboxes
            // beyond the first 100 are not offered.
            var data = new ExgMailboxServiceClient().GetAllExgMailboxs(new ExgMailboxSearchModel { OrganizationId = organizationId, CurrentPage = 1, PageSize = 100 });

            // A null result or a null Mailboxes list returns an empty JSON array. Each option's
            // value is the mailbox's email address. AllowGet is needed because MVC refuses JSON
            // for GET requests without it.
            return Json((data == null || data.Mailboxes == null ? new List<ExgMailboxModel>() : data.Mailboxes).Select(role => new AyncComboboxDataOptionModel()
            {
                Value = role.EmailAddress,
                DisplayName = role.DisplayName

            }), JsonRequestBehavior.AllowGet);
        }
    }
}
