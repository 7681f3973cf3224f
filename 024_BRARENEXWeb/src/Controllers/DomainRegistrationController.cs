using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.RegisteredDomains;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The signed-in user's registered domains: the list, registering one at the registrar or adding one it holds, its whois, its
    /// registrant and technical contacts and its password changed, renewed, locked or unlocked, deleted.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class DomainRegistrationController : BaseController
    {
        #region Private Fields

        private readonly DomainRegistrationServiceClient _domainRegistrationService;

        #endregion

        #region Constructors

        public DomainRegistrationController()
        {
            _domainRegistrationService = new DomainRegistrationServiceClient();
        }

        #endregion

        #region Actions

        #region Registered domains

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult Index()
        {
            return View("Index", new TemplateModel());
        }

        public PartialViewResult ListDomainRegistration(RegisteredDomainSearchModel searchModel)
        {
            searchModel = searchModel ?? new RegisteredDomainSearchModel();
            SetSortAndPagging(searchModel);
            var domains = _domainRegistrationService.GetAllRegisteredDomains(searchModel) ?? new RegisteredDomainsModel();
            domains.RegisteredDomains = domains.RegisteredDomains ?? new List<RegisteredDomainModel>();
            domains.CurrentPage = searchModel.CurrentPage;
            domains.PageSize = searchModel.PageSize;
            return PartialView("ListDomainRegistration", domains);
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult RegisterDomain()
        {
            return View("RegisterDomain", new RegisteredDomainModel { RegisterDuration = 1 });
        }

        /// <summary>
        /// Registers the domain at the registrar; the page goes back to the list, or shows the reason the
        /// form or the back end refused it.
        /// </summary>
        [HttpPost]
        public ActionResult RegisterDomain(RegisteredDomainModel inputModel)
        {
            // the domain's password is set on its own page (ChangePassword), not on this form
            ModelState.Remove("Password");
            ModelState.Remove("ConfirmPassword");
            if (!ModelState.IsValid)
            {
                return ShowStatus(false, string.Join(" ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage)));
            }
            var response = _domainRegistrationService.RegisterDomain(inputModel);
            return response.IsSuccess
                ? JsRedirectToAction("/DomainRegistration")
                : ShowStatus(false, response.ErrorDesc ?? response.ErrorCode);
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult AddDomain()
        {
            return View("AddDomain", new AddDomainModel { AddForMe = true });
        }

        /// <summary>
        /// Adds a domain the registrar already holds for the user to the list, or shows the reason it was refused.
        /// </summary>
        [HttpPost]
        public ActionResult AddDomain(AddDomainModel inputModel)
        {
            var response = ModelState.IsValid
                ? _domainRegistrationService.AddDomain(inputModel)
                : new StatusModel { ErrorDesc = string.Join(" ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage)) };
            return ShowStatus(response.IsSuccess, Message(response, "DomainAdded"));
        }

        public ActionResult RenewDomain(int registrationId, int years = 1)
        {
            var response = _domainRegistrationService.RenewDomain(new DomainRenewModel { RegistrationId = registrationId, RegisterDuration = years });
            return JsonResult(response.IsSuccess, Message(response, "DomainRenewed"));
        }

        public ActionResult ChangeLockStatus(int registrationId, string lockStatus)
        {
            var response = _domainRegistrationService.ChangeDomainLockStatus(new DomainLockStatusModel { RegistrationId = registrationId, LockStatus = lockStatus });
            return JsonResult(response.IsSuccess, Message(response, "Domain" + lockStatus));
        }

        public ActionResult DeleteDomain(int registrationId)
        {
            var response = _domainRegistrationService.DeleteRegisteredDomain(registrationId);
            return JsonResult(response.IsSuccess, Message(response, "DomainDeleted"));
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult ChangePassword(int registrationId)
        {
            var domain = _domainRegistrationService.GetRegisteredDomainDetails(registrationId);
            return View("ChangePassword", new DomainChangePasswordModel { RegistrationId = registrationId, DomainName = domain?.DomainName });
        }

        [HttpPost]
        public ActionResult ChangePassword(DomainChangePasswordModel inputModel)
        {
            if (!ModelState.IsValid)
            {
                return ShowStatus(false, string.Join(" ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage)));
            }
            var response = _domainRegistrationService.ChangePassword(inputModel);
            return ShowStatus(response.IsSuccess, Message(response, "PasswordChanged"));
        }

        #endregion

        #region Whois and contacts

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult GetWhoIsDetails(int registrationId)
        {
            return View("GetWhoIsDetails", GetContacts(registrationId));
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult RegistrantContact(int registrationId)
        {
            return ContactForm("RegistrantContact", registrationId, c => c.RegistrantContact);
        }

        [HttpPost]
        public ActionResult RegistrantContact(DomainContactModel inputModel, string isExisting)
        {
            return SaveContact(inputModel, isExisting, _domainRegistrationService.ChangeRegistrantContact);
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult TechnicalContact(int registrationId)
        {
            return ContactForm("TechnicalContact", registrationId, c => c.TechnicalContact);
        }

        [HttpPost]
        public ActionResult TechnicalContact(DomainContactModel inputModel, string isExisting)
        {
            return SaveContact(inputModel, isExisting, _domainRegistrationService.ChangeTechnicalContact);
        }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// The domain's whois as the registrar holds it; a contact it holds none of is shown empty.
        /// </summary>
        private DomainContactsModel GetContacts(int registrationId)
        {
            var contacts = _domainRegistrationService.GetWhoIsDetails(registrationId);
            contacts.RegistrationId = registrationId;
            contacts.RegistrantContact = contacts.RegistrantContact ?? new DomainContactModel();
            contacts.AdministrativeContact = contacts.AdministrativeContact ?? new DomainContactModel();
            contacts.TechnicalContact = contacts.TechnicalContact ?? new DomainContactModel();
            return contacts;
        }

        /// <summary>
        /// The caption of a change done, or the reason the back end refused it (else its status).
        /// </summary>
        private static string Message(StatusModel response, string doneKey)
        {
            return response.IsSuccess ? Localizer.T("registered-domains", doneKey) : response.ErrorDesc ?? response.ErrorCode;
        }

        /// <summary>
        /// The form (view) of one of the domain's contacts, as the registrar holds it.
        /// </summary>
        private ActionResult ContactForm(string viewName, int registrationId, Func<DomainContactsModel, DomainContactModel> contactOf)
        {
            var contacts = GetContacts(registrationId);
            var contact = contactOf(contacts);
            contact.RegistrationId = contacts.RegistrationId;
            contact.DomainName = contacts.DomainName;
            return View(viewName, contact);
        }

        /// <summary>
        /// Changes the contact at the registrar with the state chosen from the country's list or typed ("Other",
        /// isExisting 1).
        /// </summary>
        private ActionResult SaveContact(DomainContactModel inputModel, string isExisting, Func<DomainContactModel, StatusModel> change)
        {
            inputModel.StateProvince = isExisting == "1" ? inputModel.NewState : inputModel.ExistingState;
            var response = change(inputModel);
            return ShowStatus(response.IsSuccess, Message(response, "ContactChanged"));
        }

        /// <summary>
        /// Shows the outcome of a form above the list (a script the form's request runs): a dialog's form is
        /// closed and the list shown anew after a change.
        /// </summary>
        private ActionResult ShowStatus(bool status, string message)
        {
            return JavaScript("RegisterDomain.ShowStatus(" + (status ? 1 : 0) + ", " + JsonConvert.SerializeObject(message) + ");");
        }

        #endregion
    }
}
