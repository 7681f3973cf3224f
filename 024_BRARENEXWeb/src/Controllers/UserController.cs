using BRARENEX.Common.Logging;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.User;
using System.Linq;
using System.Web.Mvc;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The panel's users as other pages reach them: the customers and the staff members of the signed-in user's
    /// account (each user's audit log opened from its row), the users a form offers as their name is typed (selling
    /// a plan), and the page shown when an item asked for is not the signed-in user's.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class UserController : BaseController
    {
        private readonly UsersServiceClient _usersServiceClient;

        public UserController()
        {
            _usersServiceClient = new UsersServiceClient();
        }

        #region HttpPage loads

        /// <summary>
        /// The customers (the users of the customer role); a row opens the user's audit log, which leads back here.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            ViewBag.Title = Localizer.T("user-manager", "Quick-Link1-MyUser");
            ViewBag.HeadLink = "customers";
            return View("Index", _usersServiceClient.GetAllCustomers(new UsersSearchModel()));
        }

        /// <summary>
        /// The staff members (the sub-administrators); a row opens the user's audit log, which leads back here.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult StaffMembersIndex()
        {
            ViewBag.Title = Localizer.T("user-manager", "Quick-Link1-MyUser1");
            ViewBag.HeadLink = "staffmembers";
            return View("Index", _usersServiceClient.GetAllStaffMembers(new UsersSearchModel()));
        }

        /// <summary>
        /// The page a user is sent to when the item of the page at returnUrl is not read for them.
        /// </summary>
        public ActionResult AccessDenied(string returnUrl)
        {
            LogHelper.Logger.Error("Access denied: " + returnUrl);
            return View();
        }

        #endregion

        /// <summary>
        /// The users whose login name holds the term, as an autocomplete box offers them: the name in full as the
        /// label, the login name as the value the form posts.
        /// </summary>
        public JsonResult GetAllUsers(string term)
        {
            var users = _usersServiceClient.GetUserRolesAutoComplete(term);
            return Json(users.Select(user => new
            {
                id = user.UserId,
                label = string.IsNullOrWhiteSpace(user.FirstName + user.LastName) ? user.UserName : string.Format("{0} {1} ({2})", user.FirstName, user.LastName, user.UserName),
                value = user.UserName
            }), JsonRequestBehavior.AllowGet);
        }
    }
}
