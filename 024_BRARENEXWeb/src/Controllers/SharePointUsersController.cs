/*
 * MVC controller for a site's SharePoint users: listing them, adding, editing and deleting them,
 * changing passwords, saving roles and updating the general profile. Each action hands its work to
 * the one SharePointUsersServiceClient made in the constructor. Page actions fill a model and
 * return a view. POST actions turn the client's numeric codes or IsSuccess flags into a JSON
 * object with a status and a message. Index and SharePointExistingUsers give their views only a
 * search model, and ListSharePointUsers fetches the rows for a search model of that type.
 */
#region Using Directives
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
#endregion
#region Custom Using Directives
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Resources;
#endregion

namespace BRARENEX.Web.Controllers
{
    // the answers' status names and the messages this controller means
    using Constants = BRARENEX.Web.Constants.ResponseConstants;
    using Messages = BRARENEX.Web.Resources.Messages;

    // ReadOnly session state lets actions read the session, but ASP.NET does not save changes made
    // to it, and it does not make requests from the same session wait for each other.
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    #region Controller
    public class SharePointUsersController : BaseController
    {
        #region Private Members
        /// <summary>
        /// Every action of this controller instance uses this client, so each call in a request
        /// goes through the same object.
        /// </summary>
        private readonly SharePointUsersServiceClient _serviceClient;
        #endregion
        #region Constructor
        /// <summary>
        /// Default Controller
        /// </summary>
        public SharePointUsersController()
        {
            _serviceClient = new SharePointUsersServiceClient();
            // Set in the constructor so that every page this controller renders hides the
            // add-section button.
            HideAddSectionButton = true;
        }
        #endregion

        /// <summary>
        /// Index
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult Index(int siteId, string organizationName)
        {
            SharePointUsersSearchModel model = new SharePointUsersSearchModel();
            model.SiteId = siteId;
            model.OrganizationName = organizationName;
            // The column layout comes from BaseController and is passed on to the view through
            // ViewBag.
            ViewBag.ColumnsLayout = ColumnsLayout;
            return View(model);
        }

        public PartialViewResult ListSharePointUsers(SharePointUsersSearchModel searchModel)
        {
            // The search model goes to the client unchanged, and whatever the client returns
            // becomes the model of the partial view.
            return PartialView(_serviceClient.GetAllUsers(searchModel));
        }

        /// <summary>
        /// Add SharePoint User Page
        /// </summary>
        /// <returns>View Result</returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        [ValidateRights("SharePointUser-AddSharePointUser", PermissionActions.Alert)]
        public ViewResult AddSharePointUser(int siteId)
        {
            SharePointUserModel model = new SharePointUserModel();
            model.SiteId = siteId;
            // The site's domain is looked up before the form is shown, so a new user's form opens
            // with the domain already filled in.
            model.DomainName = _serviceClient.GetSharePointUserDomain(model.SiteId).Domain;
            model.LanguageOptions = PopulateLanguages();
            ViewBag.ScreenMode = ScreenMode;
            return View(model);
        }
        /// <summary>
        /// Save SharePoint User
        /// </summary>
        /// <param name="inputModel">User Model</param>
        /// <returns>Json Result</returns>
        [HttpPost]
        public ActionResult SaveSharePointUser(SharePointUserModel inputModel)
        {
            // The same update call serves both creating and editing a user. A nonzero SPUserId
            // marks an existing user; for that user the answer is always the updated message, and
            // returnStatusCode is not checked.
            int returnStatusCode = _serviceClient.UpdateSharePointUser(inputModel);
            string status = Constants.SuccessStatus;
            string message = string.Empty;
            if (inputModel.SPUserId != 0)
            {
                status = Constants.SuccessStatus;
                message = Messages.SharePointUserUpdatedMsg;
            }
            else
            {
                // For a new user the code decides the answer: 0 means the user already exists, 1
                // means it was created, and 3 means a password is needed. Any other code, such as
                // 2, fails with inputModel.ErrorDesc, or with the generic adding-failed message
                // when ErrorDesc is null.
                switch (returnStatusCode)
                {
                    case 0:
                        status = Constants.FailStatus;
                        message = Messages.SharePointUserAlreadyExistsMsg;
                        break;
                    case 1:
                        status = Constants.SuccessStatus;
                        message = Messages.SharePointUserCreatedMsg;
                        break;
                    case 3:
                        status = Constants.FailStatus;
                        message = Messages.SharePointUserProvidePasswordMsg;
                        break;
                    default:
                        status = Constants.FailStatus;
                        message = inputModel.ErrorDesc ?? Messages.SharePointUserAddingFailedMsg;
                        break;
                }
            }
            // AllowGet is passed even though the action accepts only POST, so the JSON would also
            // be returned on GET.
            return Json(new { status, message }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Delete SharePoint User.
        /// </summary>
        /// <param name="spuserId">spuser Id</param>
        /// <param name="siteId">site id</param>
        /// <returns>Json Result</returns>
        [HttpPost]
        public ActionResult DeleteSharePointUser(int spuserId, int siteId)
        {
            // Only the IsSuccess flag of the client's result is used to choose between the deleted
            // and deleting-failed answers.
            bool isSuccess = _serviceClient.DeleteSharePointUser(spuserId, siteId).IsSuccess;
            if (isSuccess)
            {
                return Json(new { status = Constants.SuccessStatus, message = Messages.SharePointUserDeletedMsg }, JsonRequestBehavior.AllowGet);
            }
            return Json(new { status = Constants.FailStatus, message = Messages.SharePointUserDeletingFailedMsg }, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Change Password Page
        /// </summary>
        /// <param name="spuserId">id</param>
        /// <returns>View Result</returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ViewResult ChangeSharePointUserPassword(int spuserId, int siteId)
        {
            SharePointUserChangePasswordModel model = new SharePointUserChangePasswordModel();
            // A null synchronization setting becomes false through GetValueOrDefault, so the
            // password is then not checked against Active Directory.
            model.CheckPasswordWithActiveDirectory = _serviceClient.GetOrganization().EnableActiveDirectorySynchronization.GetValueOrDefault();
            // UserName, SPUserId and SiteId are copied from the user the service returns, not from
            // the action's parameters.
            SharePointUserModel userModel = _serviceClient.GetUserDetail(spuserId, siteId);
            model.UserName = userModel.UserName;
            model.SPUserId = userModel.SPUserId;
            model.SiteId = userModel.SiteId;
            return View("_ChangePassword", model);

        }
        /// <summary>
        /// Update SharePoint User Password
        /// </summary>
        /// <param name="model"> Change Password Model</param>
        /// <returns>Json Result</returns>
        [HttpPost]
        public ActionResult ChangePassword(SharePointUserChangePasswordModel model)
        {
            // the form's rules first: both fields given, the confirmation equal to the password
            if (!ModelState.IsValid)
            {
                // Only the first error message found across all fields is returned, so the user
                // sees one problem at a time.
                return Json(new { status = Constants.FailStatus, message = ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage).First() }, JsonRequestBehavior.AllowGet);
            }
            int updateDisplayFlag = _serviceClient.UpdateSharePointUserPassword(model, model.SPUserId, model.SiteId);

            // Codes 0 and 1 are rejections for reusing a recent password and for breaking the
            // organization policy, and 2 is success. The Active Directory enum value must differ
            // from 0, 1 and 2, because C# rejects duplicate case labels. Any other code falls
            // through to the cannot-update message.
            switch (updateDisplayFlag)
            {
                case 0:
                    return Json(new { status = Constants.FailStatus, message = Messages.PasswordCannotUseCurrentAndLastFivePasswordMsg }, JsonRequestBehavior.AllowGet);
                case 1:
                    return Json(new { status = Constants.FailStatus, message = Messages.PasswordDoesNotComplyWithOrganizationPolicyMsg }, JsonRequestBehavior.AllowGet);
                case (int)Enums.ErrorCodes.ActiveDirectoryPasswordPolicyNotMeet:
                    return Json(new { status = Constants.FailStatus, message = Resources.Messages.PasswordDoesNotComplyWithAcitveDirectoryMsg }, JsonRequestBehavior.AllowGet);
                case 2:
                    return Json(new { status = Constants.SuccessStatus, message = Messages.SharePointUserPasswordChangedMsg }, JsonRequestBehavior.AllowGet);
            }

            return Json(new { status = Constants.FailStatus, message = Messages.PasswordCannotUpdateMsg }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Save SharePoint Roles.
        /// </summary>
        /// <param name="model">SharePoint Role List Model</param>
        /// <returns>Json Result</returns>
        [HttpPost]
        public ActionResult SaveSharePointRoles(SharePointRoleListModel model)
        {
            // Success depends only on IsSuccess; the client's result carries no message through to
            // the JSON answer.
            if (_serviceClient.SaveSharePointRoles(model).IsSuccess)
            {
                return Json(new { status = Constants.SuccessStatus, message = Messages.SharePointRolesSavedMsg }, JsonRequestBehavior.AllowGet);
            }

            return Json(new { status = Constants.FailStatus, message = Messages.SharePointRolesErrorMsg }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Update Genral Profile
        /// </summary>
        /// <param name="model">SharePoint General Profile Model</param>
        /// <returns>Json Result</returns>
        [HttpPost]
        public ActionResult UpdateGeneralProfile(SharePointGeneralProfileModel model)
        {
            // On success the answer reuses the user-updated message; on failure it uses the
            // profile error message.
            if (_serviceClient.UpdateGeneralProfile(model).IsSuccess)
            {
                return Json(new { status = Constants.SuccessStatus, message = Messages.SharePointUserUpdatedMsg }, JsonRequestBehavior.AllowGet);
            }

            return Json(new { status = Constants.FailStatus, message = Messages.UpdateProfileErrMsg }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Edit SharePoint User Page
        /// </summary>
        /// <param name="spuserId">id of SharePoint User</param>
        /// <param name="siteId">site id</param>
        /// <returns>ViewResult</returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult EditUser(int spuserId, int siteId)
        {
            SharePointUserModel model = _serviceClient.GetSharePointUserTabsData(spuserId, siteId);
            // A failed feature check does not stop the page. It only puts an error notification
            // into TempData, and the tabs are still rendered.
            if (!_serviceClient.CheckSharePointFeatureStatus(siteId, spuserId))
            {
                TempData["NotificationMessage"] = Messages.SharePointFeatureNotEquippedMsg;
                TempData["alertType"] = Constants.ErrorAlert;
            }
            // The license check gets the user's login, an empty second argument and the SharePoint
            // members feature id. Its ResultCode sets the three values below, and the defaults of
            // false, 0 and false stay in place for any code not handled.
            MtMailboxProxyResult licResult = _serviceClient.LicenseCheck(model.UserLogin, string.Empty, (int)Enums.Features.SharePointMembersLicense);
            bool licValidation = false;
            int diffDays = 0;
            bool isTrailAccount = false;
            // Only ValidLicense sets licValidation to true. Example: ResultCode LicenseExpired
            // with NoOfCount 5 and TrailLicences 2 gives status false, 5 days and a trial account,
            // because the days and the trial flag are copied in every handled branch.
            if (licResult.ResultCode == (int)Enums.ErrorCodes.SycnSharePointUserAPIResult.ValidLicense)
            {
                licValidation = true;
                diffDays = licResult.NoOfCount;
                if (licResult.TrailLicences >= 1)
                {
                    isTrailAccount = true;
                }
            }
            else if (licResult.ResultCode == (int)Enums.ErrorCodes.SycnSharePointUserAPIResult.LimiteExceeded)
            {
                licValidation = false;
                diffDays = licResult.NoOfCount;
                if (licResult.TrailLicences >= 1)
                {
                    isTrailAccount = true;
                }
            }
            else if (licResult.ResultCode == (int)Enums.ErrorCodes.SycnSharePointUserAPIResult.LicenseExpired)
            {
                licValidation = false;
                diffDays = licResult.NoOfCount;
                if (licResult.TrailLicences >= 1)
                {
                    isTrailAccount = true;
                }
            }
            // This second LicenseCheck overload takes UserName rather than UserLogin and returns a
            // bool. That bool reaches the view as CheckExchangeLic.
            bool CheckUserLicIsValid = _serviceClient.LicenseCheck(model.UserName);
            ViewBag.SharePointMemberDaysLeft = diffDays;
            ViewBag.SharePointMemberLicenseStatus = licValidation;
            ViewBag.IsTrailAccount = isTrailAccount;
            ViewBag.CheckExchangeLic = CheckUserLicIsValid;
            // Edit renders the shared DetailsTabs view, with the license and trial details passed
            // through ViewBag rather than the model.
            return View("DetailsTabs", model);
        }

        /// <summary>
        /// Get SharePoint Existing Users view.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <returns>View result</returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Browse)]
        public ActionResult GetSharePointExistingUsers(int siteId)
        {
            // Only the Users collection of the result becomes the model of the existing-users list
            // view.
            return View("_SharePointExistingUsersList", _serviceClient.GetSharePointExistingUsers(siteId).Users);
        }

        /// <summary>
        /// Populate Sharepoint Existing User
        /// </summary>
        /// <param name="siteId">site id</param>
        /// <returns>SharepointExistingUser View</returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult SharePointExistingUsers(int siteId)
        {
            // Only SiteId is set in this search model; the other search fields keep their
            // defaults.
            SharePointUsersSearchModel searchModel = new SharePointUsersSearchModel();
            searchModel.SiteId = siteId;
            return View(searchModel);
        }
    }
    #endregion
}
