/*
 * Signs users in and out of the panel and serves the login page's anonymous helpers. Sign-in comes
 * either from the posted login form (CheckLogin) or from a token handed over by another site
 * (SSO). Both fetch token details from the back end and pass them to
 * HCHelper.ValidateUserAndInitSession, which sets the shared ErrorMsgModel by ref. Only on success
 * do they set the forms authentication cookie from SessionObjects.UserName, which is read after
 * that call. Logout revokes the session's token, clears SessionObjects and the ASP.NET session,
 * and expires both cookies.
 */
using System;
using System.Web.Mvc;
using System.Web.Security;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Auth;
using BRARENEX.Web.Models.Shared;
using System.Web;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.Setting;

namespace BRARENEX.Web.Controllers
{
    public class AuthController : BaseController
    {
        /// <summary>
        /// Duration 0 with NoStore keeps the login page out of every cache, so the form is rebuilt
        /// on each visit.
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
        public ActionResult ForgotPassword(string confirmationHash = null)
        {
            if (!string.IsNullOrEmpty(confirmationHash))
            {
                // the link of the mailed confirmation: while it is valid the back end mails the user a new password
                var confirmed = new UsersServiceClient().ConfirmAction(confirmationHash);
                // PasswordMailed is set only when a hash arrives, and it is false when the back
                // end returns null or CreateNewPassword is false.
                ViewBag.PasswordMailed = confirmed != null && confirmed.CreateNewPassword;
            }
            return View("ForgotPassword");
        }

        [IgnoreAntiForgeryValidation]
        [HttpPost]
        [AllowAnonymous]
        public ActionResult CheckLogin(AuthModel model, string returnUrl)
        {
            var status = new ErrorMsgModel();
            // All field errors are joined into one HTML string, so errors "A" and "B" come back as
            // "A<br/>B".
            if (!ModelState.IsValid)
            {
                status.IsSuccess = false;
                status.ErrorDesc = string.Join("<br/>", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage));
                return Json(status);
            }

            // The token request carries the panel's browser URL as the application name.
            model.ApplicationName = GetPanelBrowserUrl();
            var tokenDetail = new TokenServiceClient().GetAuthToken(model);
            // Status is filled by ref here, and its IsSuccess alone decides whether the cookie is
            // set.
            HCHelper.ValidateUserAndInitSession(tokenDetail, ref status);
            if (status.IsSuccess)
            {
                SetResponseCookie(SessionObjects.UserName);
            }

            // JSON is returned on both outcomes, and the login page reads IsSuccess to decide what
            // to do.
            return Json(status);
        }


        [AllowAnonymous]
        public ActionResult SSO(string authToken, string returnUrl)
        {
            var status = new ErrorMsgModel();

            // the token is asked about with itself, as the back end's token routes want a token
            SessionObjects.UserToken = authToken;
            // A null or empty token skips the back-end call and passes null on to validation.
            var tokenDetail = string.IsNullOrEmpty(authToken) ? null : new TokenServiceClient().GetTokenDetail(authToken);
            HCHelper.ValidateUserAndInitSession(tokenDetail, ref status);
            if (!status.IsSuccess)
            {
                // On failure the session objects are cleared, so the token stored above does not
                // stay in the session.
                SessionObjects.Dispose();
                return RedirectToAction("Index");
            }

            SetResponseCookie(SessionObjects.UserName);
            // IsLocalUrl is false for null, empty or absolute external URLs, and those cases all
            // land on Home/Index instead of leaving the site.
            return Url.IsLocalUrl(returnUrl) ? (ActionResult)Redirect(returnUrl) : RedirectToAction("Index", "Home");
        }

        [AllowAnonymous]
        public JsonResult ReterieveLogin(ForgotPasswordModel retreivLogInModelModel)
        {
            var status = new ErrorMsgModel();
            if (!ModelState.IsValid)
            {
                status.IsSuccess = false;
                status.ErrorDesc = string.Join("<br/>", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage));
                // AllowGet is needed because the action also answers GET requests, which
                // JsonResult refuses by default.
                return Json(status, JsonRequestBehavior.AllowGet);
            }

            var result = new UsersServiceClient().ReterievePassword(retreivLogInModelModel.UserName, GetPanelBrowserUrl());
            // A null reply from the back end counts as failure.
            status.IsSuccess = result != null && result.IsSuccess;
            // The message is the localized success text, else the back end's own ErrorDesc, else
            // the localized fallback.
            status.ErrorDesc = status.IsSuccess
                ? Localizer.T("login", "LoginMailed")
                : (result != null && !string.IsNullOrEmpty(result.ErrorDesc) ? result.ErrorDesc : Localizer.T("login", "LoginNotMailed"));
            return Json(status, JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.Login)]
        public ActionResult Logout()
        {
            // The token is revoked before SessionObjects is disposed, because the call reads the
            // token from it.
            new TokenServiceClient().RevokeToken(SessionObjects.UserToken);
            SessionObjects.Dispose();
            Session.Abandon();
            ExpireAuthCookie();
            DeleteCookie();
            return View("Index", new AuthModel());
        }

        [AllowAnonymous]
        public JsonResult GetLanguages()
        {
            var languages = new SettingsServiceClient().GetAllLanguages();
            // A null reply or a null list gives an empty Data array, and each language is mapped
            // to a DisplayName/Value pair.
            var data = (languages?.Languages ?? new List<LanguageModel>())
                .Select(l => new { DisplayName = l.LanguageDisplayName, Value = l.LanguageName });
            return Json(new { Data = data }, JsonRequestBehavior.AllowGet);
        }

        #region Helpers

        /// <summary>
        /// Expires the session's cookie, so the next request starts a new session.
        /// </summary>
        private void DeleteCookie()
        {
            // A past expiry date makes the browser drop the cookie.
            Response.Cookies.Add(new HttpCookie(SessionCookieName, string.Empty) { Expires = DateTime.Now.AddDays(-1) });
        }

        /// <summary>
        /// Expires the sign-in (forms authentication) cookie.
        /// </summary>
        private void ExpireAuthCookie()
        {
            // Path must match FormsCookiePath, since a cookie only replaces one with the same name
            // and path.
            Response.Cookies.Add(new HttpCookie(FormsAuthentication.FormsCookieName, string.Empty)
            {
                Expires = DateTime.Now.AddDays(-1),
                Path = FormsAuthentication.FormsCookiePath
            });
        }

        /// <summary>
        /// Sets the sign-in (forms authentication) cookie for the signed-in user's name.
        /// </summary>
        private void SetResponseCookie(string authString)
        {
            // False makes the cookie non-persistent, so it ends with the browser session.
            FormsAuthentication.SetAuthCookie(authString, false);
        }

        /// <summary>
        /// This is ASP.NET's default session cookie name, and it must match for DeleteCookie to hit
        /// the right cookie.
        /// </summary>
        private const string SessionCookieName = "ASP.NET_SessionId";

        #endregion    
    }
}
