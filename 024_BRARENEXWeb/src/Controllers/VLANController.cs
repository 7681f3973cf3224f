using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using HC.Common.Constants;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Common.Settings;
using BRARENEX.Web.HC.Common.Settings;
using LanguageHelper.Resources;
using BRARENEX.Web.Models.Designation;
using BRARENEX.Web.Models.Permission;
using BRARENEX.Web.Models.VLAN;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.User;
using Microsoft.Ajax.Utilities;
using System.Web.UI;

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class VLANController : BaseController
    {
        readonly Permissions _permission = new Permissions();
        private readonly VLANsServiceClient _serviceClient;
        private readonly PermissionsServiceClient _permissionServiceClient;
        private readonly SettingsServiceClient _settingsSetviceClient;

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return View();
        }

        public PartialViewResult ListVLANs(VLANsSearchModel vlan)
        {
            return PartialView(vlan);
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult AddVLAN(int vlanid = 0)
        {
            var model = new VLANModel();

            model.Id = vlanid;
            return View(model);
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpPost]
        public ActionResult AddVLAN(VLANModel model)
        {
            if (!ModelState.IsValid)
            {
                return View(model);
            }
            var vlan = model;
            if (model.Id > 0)
            {
                var Status = _serviceClient.UpdateVLAN(vlan, GetFromSession<int>("UserId"));
                SetMessageForDisplay(Status.Message.Description, Status.Message.MessageType);
            }

            else
            {
                var Status = _serviceClient.CreateVLAN(vlan, GetFromSession<int>("UserId"));
                SetMessageForDisplay(Status.Message.Description, Status.Message.MessageType);
            }

            return RedirectToAction("Index");
        }
        public ActionResult DeleteVLAN(int vlanId)
        {
            var status = _serviceClient.DeleteVLAN(vlanId,
                GetFromSession<int>(SessionKeys.UserId));
            SetMessageForDisplay(status.Message.Description, status.Message.MessageType);
            return RedirectToAction("Index");
        }
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AssignVLAN()
        {
            return View();
        }
        public ActionResult UserVLans(string userName)
        {
            return View();
        }

        [HttpPost]
        public ActionResult AssignVLAN2user(AssignVLANsModel assignVlaNs)
        {
            var modelToSave = new AssignVLANsModel()
            {
                VLANId = assignVlaNs.VLANId,
                UserId = assignVlaNs.UserId
            };

            var status = _serviceClient.AssignVLAN(modelToSave);
            var message = new MessageStatusModel(status);
            return Json(
                message.MessageType == MessageTypes.Success
                    ? (object)new { IsSuccess = true, AssignVLANId = status.ItemId }
                    : new { IsSuccess = false, Errors = message.GeMessageDescription() });
        }

        public ActionResult DeleteAssignedVLAN(int vlanId, int userId, string userName)
        {

            var status = _serviceClient.DeleteAssignVlan(vlanId, userId);
            SetMessageForDisplay(status.Message.Description, status.Message.MessageType);
            return RedirectToAction("UserVlans", new
            {
                userName = userName
            });
        }
        public JsonResult GetUserAssignedVLansCombo(int ownerId, string vLanType)
        {
            var vlans = _serviceClient.GetUserAssignedVLans();
            vlans = string.IsNullOrEmpty(vLanType) ? vlans : vlans.ToList().FindAll(role => role.VLANType.Equals(vLanType, System.StringComparison.CurrentCultureIgnoreCase));
            var listToReturn = vlans
               .Select(role => new AyncComboboxDataOptionModel(role.VLANId,
                   role.Name,
                   role.IsBuildIn || role.OwnerId > 0 || ownerId == 0
                       ? $"{role.Name}"
                       : $"{role.Name} (Public)",
                   $"{role.Name}",
                   role.IsBuildIn)).Distinct();
            return Json(new
            {
                results = listToReturn,
                pagination = new
                {
                    more = false
                }
            }, JsonRequestBehavior.AllowGet);
        }

        [OutputCache(NoStore = true, Duration = 0, VaryByParam = "None")]
        public JsonResult IsVLANNameAvailable([Bind(Include = "VLANName")] VLANModel model)
        {
            var VLanName = _serviceClient.GetVLAN(model.VLANName);

            if (VLanName != null)
            {
                return Json("VLAN Name Aleady exists", JsonRequestBehavior.AllowGet);
            }
            return Json(true, JsonRequestBehavior.AllowGet);
        }
    }
}
