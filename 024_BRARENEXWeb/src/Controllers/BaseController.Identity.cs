using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Models.User;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The signed-in user as the IaaS pages name him, the page of a list they ask for and the way
    /// out when the session has ended.
    /// </summary>
    public partial class BaseController
    {
        private UserIdentityModel _identity;

        /// <summary>
        /// The signed-in user of the session (kept in it under BrowserConstants.UserSession); a user
        /// without id or token when the request has no session.
        /// </summary>
        protected UserIdentityModel Identity
        {
            get
            {
                if (_identity == null)
                {
                    _identity = UserIdentityModel.FromSession(Session) ?? new UserIdentityModel();
                    if (Session != null && _identity.AccessToken != null)
                    {
                        Session[BrowserConstants.UserSession] = _identity;
                    }
                }
                return _identity;
            }
            set { _identity = value; }
        }

        /// <summary>
        /// Whether the signed-in user is a customer (not the host or a reseller).
        /// </summary>
        protected bool IsUserEntity
        {
            get { return Identity.RoleId == (int)UserRoleEnum.Client; }
        }

        /// <summary>
        /// The page the request asks for ("page") and the rows of a page.
        /// </summary>
        protected void SetPaginationValues(AppPagination pagination)
        {
            pagination.PageIndex = CurrentPageIndex;
            pagination.PageSize = DefaultPageSize;
        }

        /// <summary>
        /// Sends the user to sign out (his session has ended).
        /// </summary>
        protected ActionResult EnforceLogout()
        {
            return RedirectToAction("Logout", "Auth");
        }
    }
}
