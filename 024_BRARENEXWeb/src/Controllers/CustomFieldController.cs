/*
 * Serves the pages for listing, adding, editing and deleting custom fields, passing all data
 * access to one service client created per controller instance. Index shows an empty search form,
 * and ListCustomFields returns the matching results as a partial view. AddCustomField fills the
 * edit form, which posts to SetCustomField. That action updates or adds depending on the id and
 * goes back to Index only when the save returns a nonzero id.
 */
namespace BRARENEX.Web.Controllers
{
    using System;
    using System.Web.Mvc;
    using Models;
    using Models.CustomField;
    using Common.ServiceClients;
    using Attributes.ActionFilter;
    using Common.Constants;
    using Common.Enums;
    using BRARENEX.Common.Helpers;

    /// <summary>
    /// A read-only session lets requests from the same session run at once, but no action here can
    /// write session values.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class CustomFieldController : BaseController
    {
        private readonly CustomFieldServiceClient _customFieldServiceClient;

        public CustomFieldController()
        {
            _customFieldServiceClient = new CustomFieldServiceClient();
        }

        #region Fields

        [ValidateRights("CustomFields-AddCustomField", PermissionActions.Logout)]
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            //--Create seach form for the CustomFields
            CustomFieldSearchModel searchModel = new CustomFieldSearchModel();

            return View(searchModel);
        }

        public PartialViewResult ListCustomFields(CustomFieldSearchModel searchModel)
        {
            //--Get the page of custom fields the search asks for and return the view
            var customFields = _customFieldServiceClient.ListAllCustomFields(searchModel ?? new CustomFieldSearchModel());
            return PartialView(customFields);
        }

        [HttpPost]
        [ValidateRights("CustomFields-AddCustomField", PermissionActions.Logout)]
        public ActionResult DeleteCustomField(int customFieldId)
        {
            // The field is looked up first, so a delete is only sent for an id the service still
            // returns.
            var customer = _customFieldServiceClient.GetCustomFieldDetail(customFieldId);

            if (customer != null) _customFieldServiceClient.DeleteCustomField(customFieldId);

            // An unknown id gets the same success reply as a real delete.
            return Json(new { error = false }, JsonRequestBehavior.AllowGet);
        }

        #endregion Fields

        #region Add/Update CustomField
        /// <summary>
        /// GET - Creates an empty CustomFieldModel for a new custom field
        /// </summary>
        /// <param name="customFieldId"></param>
        /// <returns></returns>
        [ValidateRights("CustomFields-AddCustomField", PermissionActions.Logout)]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddCustomField(int customFieldId = default(int))
        {
            // An id of 0 (the default when it is left out) or below gives a blank form. An id the
            // service can't find also gives a blank model, so the form then acts as an add.
            CustomFieldModel customFieldModel = customFieldId > 0
                ? _customFieldServiceClient.GetCustomFieldDetail(customFieldId) ?? new CustomFieldModel()
                : new CustomFieldModel();
            return View(customFieldModel);
        }

        /// <summary>
        /// Added / Updated a CustomField
        /// </summary>
        /// <param name="customFieldModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SetCustomField(CustomFieldModel customFieldModel)
        {
            if (!ModelState.IsValid)
            {
                return View("AddCustomField", "_DetailLayout", customFieldModel);
            }
            // A positive id updates an existing field and 0 adds a new one; for example, a posted
            // id of 7 calls UpdateCustomField.
            var saved = customFieldModel.CustomFieldId > 0
                ? _customFieldServiceClient.UpdateCustomField(customFieldModel)
                : _customFieldServiceClient.AddCustomField(customFieldModel);
            // A null result or an id of 0 counts as a failure. The service's ErrorDesc is shown
            // when present, otherwise a generic message, and the posted model is shown again so
            // the user's input is kept.
            if (saved == null || saved.CustomFieldId == 0)
            {
                ModelState.AddModelError("", saved == null || string.IsNullOrEmpty(saved.ErrorDesc) ? "The custom field was not saved." : saved.ErrorDesc);
                return View("AddCustomField", "_DetailLayout", customFieldModel);
            }
            // Redirecting after a successful post stops a browser refresh from sending the form
            // again.
            return RedirectToAction("Index");
        }


        #endregion Add/Update CustomField
    }
}
