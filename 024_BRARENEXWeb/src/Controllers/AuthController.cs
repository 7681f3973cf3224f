using System;
using System.Web.Mvc;
using System.Web.Security;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Auth;
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Controllers
{
    public class AuthController : BaseController
    {
        /// <summary>
        /// Duration zero with NoStore keeps the login page out of browser and proxy caches, so Back
        /// after logout shows no stale form.
        /// </summary>
        [OutputCache(VaryByParam = "None", Duration = 0, NoStore = true)]
        [AllowAnonymous]
        [LayoutInjecter(Layouts.Login)]
        public ActionResult Index(string errorcode = "")
        {
            return View(new AuthModel());
        }

        [AllowAnonymous]
        [LayoutInjecter(Layouts.Login)]
        public ActionResult ForgotPassword()
        {
            return View("ForgotPassword");
        }

        /// <summary>
        /// Anti-forgery validation is skipped here, so a login post arrives without a token.
        /// </summary>
        [IgnoreAntiForgeryValidation]
        [HttpPost]
        [AllowAnonymous]
        public ActionResult CheckLogin(AuthModel model, string returnUrl)
        {
            return null;
        }


        /// <summary>
        /// Anonymous access is required because the caller has no session yet and arrives with only
        /// the token.
        /// </summary>
        [AllowAnonymous]
        public ActionResult SSO(string authToken, string returnUrl)
        {
            return null;
        }

        /// <summary>
        /// Anonymous, since users who lost their login details cannot sign in first.
        /// </summary>
        [AllowAnonymous]
        public JsonResult ReterieveLogin(ForgotPasswordModel retreivLogInModelModel)
        {
            return null;
        }

        /// <summary>
        /// Not anonymous, so only a signed-in user reaches it; the login layout is used for the
        /// page shown after sign-out.
        /// </summary>
        [LayoutInjecter(Layouts.Login)]
        public ActionResult Logout()
        {
            return null;
        }

        /// <summary>
        /// Anonymous so the login page can offer a language before sign-in.
        /// </summary>
        [AllowAnonymous]
        public JsonResult GetLanguages()
        {
            return null;
        }

        #region Helpers

        private void DeleteCookie()
        {            
        }

        private void ExpireAuthCookie()
        {
        }

        private void SetResponseCookie(string authString)
        {
        }

        #endregion    
    }
}
