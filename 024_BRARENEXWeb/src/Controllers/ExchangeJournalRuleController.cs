using BRARENEX.Exchange.Services.DataContracts;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.CustomExceptions;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ExchangeJournalRuleController : BaseController
    {
        
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId)
        {
            ExchangeJournalRuleSearchModel searchModel = new ExchangeJournalRuleSearchModel();
            return View(searchModel);
        }

        public PartialViewResult ListJournalRules(ExchangeJournalRuleSearchModel searchModel)
        {
            var organizationId = UserManager.GetCurrentUser().LoginName == "mailadmin@tenant.example" ? 33 : UserManager.GetCurrentExchangeOrganization();
            var dataResult = ExchangeManager.ListAllJournalRules(organizationId);
            var modelResult = new List<ExchangeJournalRuleModel>();
            if (dataResult.ExgWebServicesJournalingRuleDataContracts.IsAny())
            {
                foreach (var data in dataResult.ExgWebServicesJournalingRuleDataContracts)
                {
                    modelResult.Add(new ExchangeJournalRuleModel()
                    {
                        AddedByUcs = dataResult.AddedByUcs,
                        Enabled = data.Enabled,
                        Id = data.Id,
                        JournalEmailAddress = data.JournalEmailAddress,
                        Name = data.Name,
                        OrganizationId = data.ExchangeOrganizationId,
                    });
                }
            }
            if (dataResult.ExchangeJournalings.IsAny())
            {
                foreach (var data in dataResult.ExchangeJournalings)
                {
                    modelResult.Add(new ExchangeJournalRuleModel()
                    {
                        AddedByUcs = dataResult.AddedByUcs,
                        Enabled = true,
                        Id = 0,
                        JournalEmailAddress = data.Jnaddress,
                        Name = data.ExgUser.Name,
                        OrganizationId = data.ExchangeOrganizationId,
                    });
                }
            }
            if (dataResult.ExgJournalingRuleDataContracts.IsAny())
            {
                foreach (var data in dataResult.ExgJournalingRuleDataContracts)
                {
                    modelResult.Add(new ExchangeJournalRuleModel()
                    {
                        AddedByUcs = dataResult.AddedByUcs,
                        Enabled = data.Enabled,
                        Id = data.Id,
                        JournalEmailAddress = data.Destination,
                        Name = data.Name,
                        OrganizationId = data.ExchangeOrganizationId,
                    });
                }
            }
            return PartialView(modelResult);
        }


        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        [ValidateRights("ExchangeJournalRule-AddExchangeJournalRule", PermissionActions.Alert)]
        public ActionResult AddJournalRule(int organizationId)
        {
            ExchangeJournalRuleModel model = new ExchangeJournalRuleModel();
            
            model.OrganizationId = organizationId;
            return View(model);
        }

        [HttpPost]
        public ActionResult AddJournalRule(ExchangeJournalRuleModel model)
        {
            if (ModelState.IsValid)
            {
                ExchangeManager.AddJournalRule(model);

                return RedirectToAction("Index", new { organizationId = model.OrganizationId, organizationName = model.OrganizationName });
            }
            return View(model);
        }


        public ActionResult DeleteJournalRule(int journalRuleId, int organizationId)
        {
            ExchangeManager.DeleteJournalRule(journalRuleId);
            return RedirectToAction("Index", new { organizationId = organizationId});
        }

        public ActionResult EnDisableJournalRule(int journalRuleId, bool isEnabled, int organizationId)
        {
            ExchangeManager.EnDisableJournalRule(journalRuleId, isEnabled);
            return RedirectToAction("Index", new { organizationId = organizationId });
        }

        public JsonResult ListAllMailboxes(int organizationId)
        {
           
            var data = ExchangeManager.ListAllExchangeMailboxes(organizationId, null, null, 0, 100, true);

            return Json(data.Collection.Select(role => new AyncComboboxDataOptionModel()
            {
                Value = role.Email.ToString(),
                Name = role.Name

            }), JsonRequestBehavior.AllowGet);
        }
    }
}
