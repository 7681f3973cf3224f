#region

using System.Collections.Generic;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The users of an Active Directory organization, as its contacts and groups are handled: listed,
    /// added, their general profile changed, their password set, enabled or disabled and deleted.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ActiveDirectoryUsersController : BaseController
    {
        #region Fields

        private readonly ActiveDirectoryUsersServiceClient _activeDirectoryUsersServiceClient;

        #endregion

        #region Constructor

        public ActiveDirectoryUsersController()
        {
            _activeDirectoryUsersServiceClient = new ActiveDirectoryUsersServiceClient();
        }

        #endregion

        #region Action Results

        #region List

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName, string subOuName = "")
        {
            ViewBag.OrganizationName = organizationName;
            return View(new ActiveDirectoryObjectSearchModel { OrganizationId = organizationId, OrganizationName = organizationName, SubOuName = subOuName, CurrentPage = 1 });
        }

        public PartialViewResult ListActiveDirectoryUsers(ActiveDirectoryObjectSearchModel searchModel)
        {
            var result = _activeDirectoryUsersServiceClient.GetAllActiveDirectoryUsers(searchModel);
            ViewBag.OrganizationName = searchModel.OrganizationName;
            return PartialView("_List", result ?? new ActiveDirectoryUserListModel { ActiveDirectoryObjects = new List<ActiveDirectoryUserModel>() });
        }

        #endregion

        #region Add Active Directory User

        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddActiveDirectoryUser(int organizationId, string organizationName = "", string subOuName = "")
        {
            return View(new ActiveDirectoryAddUserModel { OrganizationId = organizationId, OrganizationName = organizationName, SubOuName = subOuName, IsDisabled = false });
        }

        /// <summary>
        /// A missing name or password, or passwords that differ, show the form again with the model's
        /// message; the back end's refusal (a name in use) shows its reason.
        /// </summary>
        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddActiveDirectoryUser(ActiveDirectoryAddUserModel model)
        {
            if (!ModelState.IsValid)
            {
                return View(model);
            }
            var result = _activeDirectoryUsersServiceClient.AddActiveDirectoryUser(model);
            if (result == null || !result.IsSuccess)
            {
                ModelState.AddModelError(string.Empty, result?.ErrorDesc ?? result?.ErrorCode ?? Localizer.T("active-directory", "UserNotAdded"));
                return View(model);
            }
            return RedirectToAction("Index", new { organizationId = model.OrganizationId, organizationName = result.OrganizationName ?? model.OrganizationName, subOuName = model.SubOuName });
        }

        #endregion

        #region Edit Active Directory User

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditActiveDirectoryUser(int id)
        {
            var user = _activeDirectoryUsersServiceClient.GetActiveDirectoryUsersDetail(id);
            if (user == null || !user.IsSuccess)
            {
                return HttpNotFound();
            }
            var profile = _activeDirectoryUsersServiceClient.GetUserGeneralProfile(id);
            return View("EditActiveDirectoryUser", new EditActiveDirectoryUserModel
            {
                UserId = id,
                OrganizationId = user.OrganizationId,
                UserName = profile?.UserName ?? user.SystemName,
                GeneralProfile = profile?.GeneralProfile ?? new ActiveDirectoryGeneralProfileModel { UserId = id }
            });
        }

        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult UpdateGeneralProfile(EditActiveDirectoryUserModel model)
        {
            var result = _activeDirectoryUsersServiceClient.UpdateGeneralProfile(model);
            if (result == null || !result.IsSuccess)
            {
                ModelState.AddModelError(string.Empty, result?.ErrorDesc ?? result?.ErrorCode ?? Localizer.T("active-directory", "ProfileNotChanged"));
                return View("EditActiveDirectoryUser", model);
            }
            return RedirectToAction("Index", new { organizationId = model.OrganizationId });
        }

        #endregion

        #region Change Password

        [LayoutInjecter(Layouts.Detail)]
        public ViewResult ChangePassword(int id, string userName = "")
        {
            return View(new ActiveDirectoryUserChangePasswordModel { ActiveDirectoryUserId = id, UserName = userName });
        }

        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ChangePassword(ActiveDirectoryUserChangePasswordModel model)
        {
            if (!ModelState.IsValid)
            {
                return View(model);
            }
            var result = _activeDirectoryUsersServiceClient.ChangePassword(model);
            if (result == null || !result.IsSuccess)
            {
                ModelState.AddModelError(string.Empty, result?.ErrorDesc ?? result?.ErrorCode ?? Localizer.T("active-directory", "PasswordNotChanged"));
                return View(model);
            }
            ViewBag.Changed = true;
            return View(new ActiveDirectoryUserChangePasswordModel { ActiveDirectoryUserId = model.ActiveDirectoryUserId, UserName = model.UserName });
        }

        #endregion

        #region Enable/Disable and Delete Active Directory User

        public ActionResult EnableDisableUser(int id, bool isDisabled)
        {
            var result = _activeDirectoryUsersServiceClient.EnableDisableUser(new ActiveDirectoryUserStatusModel { UserId = id, IsDisabled = isDisabled });
            return Json(result ?? new StatusModel { IsSuccess = false }, JsonRequestBehavior.AllowGet);
        }

        public ActionResult DeleteActiveDirectoryUser(int id)
        {
            var result = _activeDirectoryUsersServiceClient.DeleteActiveDirectoryUsers(id);
            return Json(result ?? new StatusModel { IsSuccess = false }, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #endregion
    }
}
