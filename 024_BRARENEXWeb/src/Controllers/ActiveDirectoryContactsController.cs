/*
 * A controller for an organization's directory contacts that sends every read and write through
 * one service client, which the constructor creates for each controller instance. The list page
 * gets only a search model starting on page 1, and the `_List` partial gets the rows for a given
 * search model. Adding and editing post to the service and, on success, redirect to the list. On
 * failure they show the service's error on the same form. Deleting returns the service's status as
 * JSON. Each null reply from the service becomes a 404, an empty model or a failed status, so the
 * views never receive null.
 */
#region

using System;
using System.Collections.Generic;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.ActiveDirectory;

#endregion

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state means requests from the same session do not wait on a session write
    /// lock, and these actions cannot store values in the session.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
	public class ActiveDirectoryContactsController : BaseController
	{
		#region Fields

	    private readonly ActiveDirectoryContactsServiceClient _activeDirectoryContactsServiceClient;

	    #endregion

        #region Constructor

        public ActiveDirectoryContactsController()
        {
            _activeDirectoryContactsServiceClient = new ActiveDirectoryContactsServiceClient();
        }

        #endregion

		#region Action Results

        #region General Profile

        #region Organization Detail
        
        /// <summary>
        /// Dashboard hands off to EditActiveDirectoryUser, which is why that method names its view
        /// explicitly: otherwise MVC would look for a view named after the Dashboard action.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult Dashboard(int id, string subOuName = "")
        {
            // The contact's page: its details and general profile.
            return EditActiveDirectoryUser(id);
        }
        #endregion

        #region List


        [LayoutInjecter(Layouts.List)]
	    public ActionResult Index(int organizationId, string organizationName, bool fromSubOus = false, string subOuName = "")
        {
            ViewBag.OrganizationName = organizationName;
            // No rows are fetched here; ListActiveDirectoryContacts returns them as the `_List`
            // partial for a given search model.
            return View(new ActiveDirectoryObjectSearchModel { OrganizationId = organizationId, SubOuName = subOuName, CurrentPage = 1 });
        }


        public PartialViewResult ListActiveDirectoryContacts(ActiveDirectoryObjectSearchModel searchModel)
        {
            var result = _activeDirectoryContactsServiceClient.GetAllActiveDirectoryContacts(searchModel);
            // A null reply becomes a model with an empty contact list, so the partial always has a
            // collection to loop over.
            return PartialView("_List", result ?? new ActiveDirectoryContactListModel { ActiveDirectoryObjects = new List<ActiveDirectoryContactModel>() });
        }
        #endregion

        #region Add Active Directory Contact
        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddActiveDirectoryContact(int organizationId, string subOuName = "")
        {
            return View(new ActiveDirectoryContactModel { OrganizationId = organizationId, SubOuName = subOuName });
        }

        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddActiveDirectoryContact(ActiveDirectoryContactModel model) 
        {
            // An invalid form is shown again with its validation errors, and the service is not
            // called.
            if (!ModelState.IsValid)
            {
                return View(model);
            }
            var result = _activeDirectoryContactsServiceClient.AddActiveDirectoryContact(model);
            if (result == null || !result.IsSuccess)
            {
                // The message is ErrorDesc, else ErrorCode, else the fixed text, so a null reply
                // shows the fixed text. The empty key makes it a model-level error rather than one
                // tied to a field.
                ModelState.AddModelError(string.Empty, result?.ErrorDesc ?? result?.ErrorCode ?? "The contact was not added.");
                return View(model);
            }
            // The organization name for the list page comes from the service's reply, while the
            // organization id and sub-OU come from the posted form.
            return RedirectToAction("Index", new { organizationId = model.OrganizationId, organizationName = result.OrganizationName, subOuName = model.SubOuName });
        }

        #endregion

	    #region Edit Active Directory Contact

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditActiveDirectoryUser(int id)
        {
            // A missing contact ends in 404 before the profile is fetched.
            var contact = _activeDirectoryContactsServiceClient.GetActiveDirectoryContactDetail(id);
            if (contact == null)
            {
                return HttpNotFound();
            }
            var profile = _activeDirectoryContactsServiceClient.GetContactGeneralProfile(id);
            // The contact id fills both ContactId and ActiveDirectoryObjectId. A missing profile
            // becomes an empty one that still carries the contact id.
            return View("EditActiveDirectoryUser", new EditActiveDirectoryContactModel
            {
                ContactId = id,
                ActiveDirectoryObjectId = id,
                OrganizationId = contact.OrganizationId,
                SystemName = contact.DisplayName,
                GeneralProfile = profile?.GeneralProfile ?? new ActiveDirectoryGeneralProfileModel { ContactId = id }
            });
        }

        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult UpdateGeneralProfile(EditActiveDirectoryContactModel model) 
        {
            var result = _activeDirectoryContactsServiceClient.UpdateGeneralProfile(model);
            if (result == null || !result.IsSuccess)
            {
                ModelState.AddModelError(string.Empty, result?.ErrorDesc ?? result?.ErrorCode ?? "The profile was not changed.");
                // On failure the posted model is shown again in the same view that Dashboard and
                // EditActiveDirectoryUser use.
                return View("EditActiveDirectoryUser", model);
            }
            // Only the organization id is passed, so the list opens with no organization name or
            // sub-OU.
            return RedirectToAction("Index", new { organizationId = model.OrganizationId });
        }

        #endregion

	    #region Delete Active Directory Contact

        public ActionResult DeleteActiveDirectoryContact(int id)
        {
            var result = _activeDirectoryContactsServiceClient.DeleteActiveDirectoryContact(id);
            // A null reply is sent as a failed status, so the caller always gets an IsSuccess
            // value; AllowGet lets a GET request receive the JSON, which MVC refuses by default.
            return Json(result ?? new BRARENEX.Web.Models.Shared.StatusModel { IsSuccess = false }, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region Active Directory Contact User General Profile

        public ActionResult ActiveDirectoryContactGeneralProfile(int contactId)
        {
            var profile = _activeDirectoryContactsServiceClient.GetContactGeneralProfile(contactId);
            // This uses the same fallback as the edit page: an empty profile keyed by the
            // requested contact id.
            return PartialView("_GeneralProfile", profile?.GeneralProfile ?? new ActiveDirectoryGeneralProfileModel { ContactId = contactId });
        }

        #endregion
        #endregion

        #endregion
    }
}
