/*
 * An MVC controller for one organization's Office 365 users: a paged list, adding and editing,
 * deleting, password changes and Skype settings. Each action calls the service client
 * synchronously and wraps the finished result in an already completed Task, so reading `.Result`
 * never waits. It then renders a view, a partial or JSON. Add and edit share the "AddUser" view,
 * and the model's O365UserId decides on post whether the user is updated or created. Most pages
 * get the organization id through ViewBag.
 */
namespace BRARENEX.Web.Controllers
{
    using BRARENEX.Common.Constants;
    using BRARENEX.Web.Attributes.ActionFilter;
    using BRARENEX.Web.Common.Constants;
    using BRARENEX.Web.Common.Enums;
    using BRARENEX.Web.Common.ServiceClients;
    using BRARENEX.Web.Models.Office365;
    using BRARENEX.Web.Models.Setting;
    using BRARENEX.Web.Models.Shared;
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web.Mvc;

    /// <summary>
    /// Session is read-only here, so actions may read session values but not store new ones.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class Office365UserController : BaseController
    {
        /// <summary>
        /// Created in the constructor, so each controller instance has its own client.
        /// </summary>
        private readonly Office365UserServiceClient _office365UserServiceClient;
        
        public Office365UserController()
        {
            _office365UserServiceClient = new Office365UserServiceClient();
        }

        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddUser(int organizationId)
        {
            ViewBag.OrganizationId = organizationId;
            return View();
        }

        [HttpPost]
        public ActionResult AddOffice365User(Office365UserModel model)
        {
            // a user of the edit page (its id given) has its licences changed; another is added; a form the model's
            // rules refuse (passwords that differ) is shown again with their messages, not sent
            if (ModelState.IsValid)
            {
                // A positive O365UserId (say 5) calls UpdateUser and zero calls AddUser. Either
                // call finishes before Task.FromResult wraps its result.
                Task<Office365UserModel> response = Task.FromResult(model.O365UserId > 0 ? _office365UserServiceClient.UpdateUser(model) : _office365UserServiceClient.AddUser(model));
                // On failure the service's description is shown, falling back to its code when the
                // description is null. The empty key makes it a form-wide error rather than one
                // tied to a field.
                if (!response.Result.IsSuccess)
                    ModelState.AddModelError(string.Empty, response.Result.ErrorDesc ?? response.Result.ErrorCode);
            }

            // Runs on every outcome, so the shown form gets the country whose Abbrivation matches
            // UsageLocation, or null if none matches.
            model.UsageLocationCountry = GetAllCountry().Where(x => x.Abbrivation == model.UsageLocation).FirstOrDefault();

            ViewBag.OrganizationId = model.OrganizationId;

            // Success and failure both show the form again; there is no redirect.
            return View("AddUser", model);
        }
       
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditUser(int organizationId, int userId)
        {            
            ViewBag.OrganizationId = organizationId;
                        
            // Reuses the add view, so a later post is an update only if the fetched model carries
            // a positive O365UserId.
            Task<Office365UserModel> response = Task.FromResult(_office365UserServiceClient.GetUserDetail(userId));

            return View("AddUser", response.Result);
                       
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName)
        {
            ViewBag.OrganizationId = organizationId;
            ViewBag.OrganizationName = organizationName;

            Office365UserSearchModel search = new Office365UserSearchModel();
            search.OrganizationId = organizationId;

            //For initial page set, Get Page = 1 and RecordIndicator=0
            search.PageModel = new BRARENEX.Web.Models.Shared.PageModel(1, WebConstants.DefaultPageSize, 0);
            // Fetches only the first page; later pages come through ListUsers.
            Task<O365UsersModel> response = Task.FromResult(_office365UserServiceClient.GetAllUsers(search));

            return View(response.Result);
        }
                       
        public PartialViewResult ListUsers(Office365UserSearchModel searchModel)
        {
            Task<O365UsersModel> response = Task.FromResult(_office365UserServiceClient.GetAllUsers(searchModel));

            // Returns just the "List" partial without a layout, so the page can refresh the grid
            // in place.
            return PartialView("List", response.Result);
        }
              
        public ActionResult DeleteUser(int o365UserId, int organizationId)
        {
            Task<StatusModel> response = Task.FromResult(_office365UserServiceClient.DeleteUser(o365UserId, organizationId));

            // The null check guards the cast. Both JSON replies echo the id so the page can find
            // the affected row.
            if (response.Result != null && (bool)response.Result.IsSuccess)
            {
                return Json(new { success = true, o365UserId = o365UserId });
            }

            return Json(new { success = false, o365UserId = o365UserId });
        }


        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ChangeUserPassword(int organizationId, int userId)
        {
            Office365UserPasswordModel model = new Office365UserPasswordModel();

            model.OrganizationId = organizationId;
            model.UserId = userId;
            // The form starts with a forced change at next logon switched off.
            model.ChangePasswordAtNextLogon = false;          
                                   

            return View(model);

        }

        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ChangePassword(Office365UserPasswordModel model)
        {

            // the form's rules first (both fields given, the confirmation equal to the password); the page shows them
            if (model != null && ModelState.IsValid)
            {

                Task<StatusModel> response = Task.FromResult(_office365UserServiceClient.ChangeUserPassword(model));

                if(response != null && ((StatusModel)(response.Result)).IsSuccess == true)
                {
                    // Only a reported success leaves the form, returning to the organization's
                    // user list.
                    return RedirectToAction("Index", new { organizationId = model.OrganizationId });
                }

                // Tied to the RePassword field, so the message shows beside the confirmation box.
                ModelState.AddModelError("RePassword", BaseConstants.ErrorMessages.PasswordNotChanged);

            }

            return View("ChangeUserPassword", model);

        }

        //Get country collection for autocomplete search box and grid
        public JsonResult GetCountries()
        {
            // Turns each country into a display name and abbreviation pair for the combobox.
            var countries = GetAllCountry()
                            .Select(x => new AyncComboboxDataOptionModel { DisplayName = x.CountryName, Value = x.Abbrivation });
            // AllowGet is needed because MVC refuses JSON replies to GET requests by default.
            return Json(countries, JsonRequestBehavior.AllowGet);
        }

        #region Skype User

        public ActionResult SkypeSettings(int organizationId, int userId)
        {

            Task<Office365UserModel> response = Task.FromResult(_office365UserServiceClient.GetUserDetail(userId));
            
            // Stays false when the user cannot be loaded or has no licenses.
            bool hasLicense = false;

            if (response.Result != null)
            {
                BRARENEX.Web.Models.Office365.Office365UserModel model = (BRARENEX.Web.Models.Office365.Office365UserModel)response.Result;

                if (model != null && model.AssignedLicenses != null)
                {
                    foreach (var ass in model.AssignedLicenses)
                    {
                        // Licenses [X, OnlinePlan2] give true. The loop goes on after a match, but
                        // the result cannot change back.
                        if (ass.SkuPartNumber.Equals(BRARENEX.Web.Common.Utils.Constants.OnlinePlan2))
                        {
                            hasLicense = true;
                        }
                    }
                }
            }                      

            // the back end's policy routes require the user's name (the page posts it back)
            ViewBag.UserName = response.Result?.UserName;
            // The page gets ids and the license flag, not the full user.
            return View(new BRARENEX.Web.Models.Office365.UpdateSkypeUserPolicyModel { UserId = userId, OrganizationId = organizationId, HasLicence = hasLicense });
        }
       
        public JsonResult UpdateSkypeUserPolicy(UpdateSkypeUserPolicyModel updateSkypeUserPolicyModel)
        {
            // Only the success flag is kept; any error detail from the service is dropped.
            Task<bool> response = Task.FromResult(_office365UserServiceClient.UpdateUserVoicePolicy(updateSkypeUserPolicyModel).IsSuccess);
                        
            // The user id lets the caller match the reply to the row it updated.
            return Json(new {  o365UserId = updateSkypeUserPolicyModel.UserId, Successed = response.Result } , JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult Office365UserSkypeDashboard(int organizationId, int userId)
        {

            ViewBag.OrganizationId = organizationId;
            // the user's Skype for Business Online details, its voice policy among them
            ViewBag.SkypeUser = _office365UserServiceClient.GetSkypeUserDetails(organizationId, userId);
                                    
            // The same user detail call as EditUser, rendered by the dashboard view next to the
            // Skype details in ViewBag.
            Task<Office365UserModel> response = Task.FromResult(_office365UserServiceClient.GetUserDetail(userId));
                        
            return View("Office365UserSkypeDashboard", response.Result);

        }

        #endregion

    }

}
