/*
 * Handles the VLAN pages and their AJAX calls by passing each request to the VLAN service client
 * and turning its answer into a view, a partial view or JSON. Saves, deletes and assignments count
 * as successful when the service returns a status with an empty ErrorDesc. A null status counts as
 * a failure, and a generic message is shown instead. The add and edit form round-trips the VLAN's
 * key in Id, so the same POST action either adds or updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Common.Settings;
using BRARENEX.Web.Models.Permission;
using BRARENEX.Web.Models.VLAN;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.User;
using System.Web.UI;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state means concurrent requests from one session do not wait on an
    /// exclusive session lock, and these actions cannot keep changes to the session.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class VLANController : BaseController
    {
        readonly Permissions _permission = new Permissions();
        private readonly VLANsServiceClient _serviceClient;
        private readonly PermissionsServiceClient _permissionServiceClient;
        private readonly SettingsServiceClient _settingsSetviceClient;

        public VLANController()
        {
            _serviceClient = new VLANsServiceClient();
            _permissionServiceClient = new PermissionsServiceClient();
            _settingsSetviceClient = new SettingsServiceClient();
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return View(_serviceClient.GetAllVLANs(new VLANsSearchModel()));
        }

        public PartialViewResult ListVLANs(VLANsSearchModel vlan)
        {
            // A null filter is replaced by an empty one, so the list is then unfiltered, as on
            // Index.
            return PartialView(_serviceClient.GetAllVLANs(vlan ?? new VLANsSearchModel()));
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult AddVLAN(int vlanid = 0)
        {
            // For example, vlanid 7 loads VLAN 7's details and sets Id to 7, so the post updates
            // it. With vlanid 0 or below, an empty model is built and the post adds a new VLAN.
            var model = vlanid > 0 ? _serviceClient.GetVLANDetail(vlanid) : new VLANModel();

            model.Id = vlanid;
            return View(model);
        }

        /// <summary>
        /// Adds the VLAN, or changes the one the form's Id names; the answer is shown on the page.
        /// </summary>
        [HttpPost]
        public ActionResult AddVLAN(VLANModel model)
        {
            if (!ModelState.IsValid)
            {
                // All validation messages are joined with spaces into one status message.
                return JsStatusMessage(false, string.Join(" ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage)));
            }
            var vlan = model;
            StatusModel status;
            // vlan and model are the same object, so copying Id into VLANId also changes model.
            // The update call receives the key in VLANId.
            if (model.Id > 0)
            {
                vlan.VLANId = model.Id;
                status = _serviceClient.UpdateVLAN(vlan);
            }

            else
            {
                status = _serviceClient.AddVLAN(vlan);
            }

            // the back end sends no success flag: an answer (the client returns none for a refusal)
            // without an error description is a success
            return status != null && string.IsNullOrEmpty(status.ErrorDesc)
                ? JsStatusMessage(true, model.Id > 0 ? "The VLAN was updated." : "The VLAN was added.")
                : JsStatusMessage(false, status != null && !string.IsNullOrEmpty(status.ErrorDesc) ? status.ErrorDesc : "The VLAN could not be saved.");
        }
        public ActionResult DeleteVLAN(int vlanId)
        {
            var status = _serviceClient.DeleteVLAN(vlanId);
            // Uses the same rule as saving: a non-null status with no ErrorDesc means success.
            return JsStatusMessage(status != null && string.IsNullOrEmpty(status.ErrorDesc), status != null && string.IsNullOrEmpty(status.ErrorDesc) ? "The VLAN was deleted." : "The VLAN could not be deleted.");
        }
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AssignVLAN()
        {
            return View(_serviceClient.GetAllVLANs(new VLANsSearchModel()));
        }

        /// <summary>
        /// The VLANs given to the user named (the user's id travels with the name).
        /// </summary>
        public ActionResult UserVLans(string userName, int userId = 0)
        {
            ViewBag.UserName = userName;
            ViewBag.UserId = userId;
            // The view reads the name and id from ViewBag. With the default userId of 0, the
            // search carries a user id of 0.
            return View(_serviceClient.GetAllVLANs(new VLANsSearchModel { UserId = userId }));
        }

        [HttpPost]
        public ActionResult AssignVLAN2user(AssignVLANsModel assignVlaNs)
        {
            // Only the two VLAN lists and the user id are forwarded; any other posted fields are
            // dropped.
            var modelToSave = new AssignVLANsModel()
            {
                PublicVLANList = assignVlaNs.PublicVLANList,
                PrivateVLANList = assignVlaNs.PrivateVLANList,
                UserId = assignVlaNs.UserId
            };

            var status = _serviceClient.AssignVLANs2User(modelToSave);
            // The cast to object gives both anonymous branches one common type. The client reads
            // IsSuccess, and Errors when the call fails.
            return Json(
                status != null && string.IsNullOrEmpty(status.ErrorDesc)
                    ? (object)new { IsSuccess = true }
                    : new { IsSuccess = false, Errors = status != null && !string.IsNullOrEmpty(status.ErrorDesc) ? status.ErrorDesc : "The VLANs could not be assigned." });
        }

        public ActionResult DeleteAssignedVLAN(int vlanId, int userId, string userName)
        {

            var status = _serviceClient.DeleteAssignedVLAN(vlanId, userId);
            return JsStatusMessage(status != null && string.IsNullOrEmpty(status.ErrorDesc), status != null && string.IsNullOrEmpty(status.ErrorDesc) ? "The VLAN was taken from " + userName + "." : "The VLAN could not be taken from " + userName + ".");
        }
        public JsonResult GetUserAssignedVLansCombo(int ownerId, string vLanType)
        {
            // A null search result or a null VLANList becomes an empty list, so the combo gets no
            // items instead of failing.
            var vlans = (IEnumerable<VLANModel>)_serviceClient.GetAllVLANs(new VLANsSearchModel { UserId = ownerId })?.VLANList ?? new List<VLANModel>();
            // An empty vLanType keeps every VLAN. Otherwise the type display name must match,
            // ignoring case under the current culture.
            vlans = string.IsNullOrEmpty(vLanType) ? vlans : vlans.ToList().FindAll(role => role.VLANTypeDisplayName.Equals(vLanType, System.StringComparison.CurrentCultureIgnoreCase));
            // With ownerId 0, a VLAN named X is shown as "X (Public)". For any other owner it is
            // shown as plain "X". The VLAN id is the value.
            var listToReturn = vlans
               .Select(role => new AyncComboboxDataOptionModel
               {
                   Value = role.VLANId.ToString(),
                   DisplayName = ownerId == 0
                       ? $"{role.VLANName} (Public)"
                       : $"{role.VLANName}",
                   Tag = role.VLANName
               }).Distinct();
            // more is always false, so the client is told there are no further pages to request.
            return Json(new
            {
                results = listToReturn,
                pagination = new
                {
                    more = false
                }
            }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Caching is turned off, so every name check reaches the service and sees the current
        /// names.
        /// </summary>
        [OutputCache(NoStore = true, Duration = 0, VaryByParam = "None")]
        public JsonResult IsVLANNameAvailable([Bind(Include = "VLANName")] VLANModel model)
        {
            var available = _serviceClient.IsVLANNameAvailable(model.VLANName);

            // A null answer is treated as available. A string result is the error text shown to
            // the user, and true means the name is free.
            if (available != null && !available.IsSuccess)
            {
                return Json("VLAN Name Aleady exists", JsonRequestBehavior.AllowGet);
            }
            return Json(true, JsonRequestBehavior.AllowGet);
        }
    }
}
