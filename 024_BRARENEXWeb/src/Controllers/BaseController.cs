using System;
using System.Linq;
using System.Dynamic;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using BRARENEX.Web.Models;
using BRARENEX.Common.Helpers;
using Newtonsoft.Json;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Constants;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Microsoft.VisualBasic;
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.User;

namespace BRARENEX.Web.Controllers
{
    public partial class BaseController : Controller
    {
        /// <summary>
        /// The signed-in user (from the session).
        /// </summary>
        protected UserContext UserContext
        {
            get { return UserContext.FromSession(); }
        }

        /// <summary>
        /// The signed-in user as a user model (id, name and role from the session).
        /// </summary>
        protected UserModel CurrentUser
        {
            get
            {
                // the request's session, as AccessInfo reads it
                return new UserModel
                {
                    UserId = Convert.ToInt32(Session[CommonConstants.LoginedUserIdPropertyName]), UserName = Convert.ToString(Session[CommonConstants.UserNamePropertyName]),
                    RoleId = Convert.ToInt32(Session[CommonConstants.UserRoleIdPropertyName]), RoleName = Convert.ToString(Session[CommonConstants.UserRolePropertyName])
                };
            }
        }

        /// <summary>
        /// The signed-in user acting in the panel (for the audit of a change), from the request's session.
        /// </summary>
        protected BRARENEX.Web.Messages.AccessInfo AccessInfo
        {
            get { return new BRARENEX.Web.Messages.AccessInfo { UserId = (int)Session[CommonConstants.LoginedUserIdPropertyName], UserName = Convert.ToString(Session[CommonConstants.UserNamePropertyName]) }; }
        }

        /// <summary>
        /// The signed-in user's token for the back end (from the request's session).
        /// </summary>
        protected string Token
        {
            get { return Convert.ToString(Session[CommonConstants.UserTokenPropertyName]); }
        }

        /// <summary>
        /// The countries the back end keeps (system entities).
        /// </summary>
        protected System.Collections.Generic.IList<BRARENEX.Web.Models.Setting.CountryModel> GetAllCountry()
        {
            return new BRARENEX.Web.Common.ServiceClients.SettingsServiceClient().GetAllCountries().Countries ?? new System.Collections.Generic.List<BRARENEX.Web.Models.Setting.CountryModel>();
        }

        public string T(string head, string key)
        {
            return null;
        }
        public string E(string errorCode)
        {
            return null;
        }
        public string E(StatusModel statusModel)
        {
            return null;
        }
        /// <summary>
        /// The action's partial view with the options of the editor control it renders (in
        /// ViewBag.ViewOptions) and the data the control shows as its model.
        /// </summary>
        protected PartialViewResult PartialView(object viewOptions, object modelDataOptions)
        {
            ViewBag.ViewOptions = viewOptions;
            return PartialView(modelDataOptions);
        }
        /// <summary>
        /// The named partial view with its model: declared here so that a view's name and model
        /// do not bind to the overload above.
        /// </summary>
        protected internal new PartialViewResult PartialView(string viewName, object model)
        {
            return base.PartialView(viewName, model);
        }
        protected ActionResult ReturnView()
        {
            return null;
        }
        protected ActionResult ReturnView(object model)
        {
            return null;
        }
        protected ActionResult ReturnView(string viewName)
        {
            return null;
        }
        protected ActionResult ReturnView(string viewName, object model)
        {
            return null;
        }
        protected string RenderViewToStringByTag(object model, string tagName = "")
        {
            return null;
        }
        /// <summary>
        /// The named partial view rendered with its model, as HTML text (for a part of a page
        /// that a view shows as it is).
        /// </summary>
        protected string RenderViewToString(string viewName, object model)
        {
            ViewData.Model = model;
            using (var writer = new System.IO.StringWriter())
            {
                var view = ViewEngines.Engines.FindPartialView(ControllerContext, viewName);
                view.View.Render(new ViewContext(ControllerContext, view.View, ViewData, TempData, writer), writer);
                view.ViewEngine.ReleaseView(ControllerContext, view.View);
                return writer.ToString();
            }
        }
        /// <summary>
        /// The raw JSON text is rewritten before parsing, so every CRLF pair becomes the literal
        /// text "&amp;nbsp", without a trailing semicolon. A lone "\n" or "\r" is left as it is. A
        /// null json throws before deserialization starts.
        /// </summary>
        protected T GetModelFromJson<T>(string json)
        {
            var jsonSerializerSettings = new JsonSerializerSettings();
            // A fresh settings object is built on each call, so the BooleanJsonConverter applies
            // only to this deserialization and not to any global Json.NET defaults.
            jsonSerializerSettings.Converters.Add(new BooleanJsonConverter());
            return JsonConvert.DeserializeObject<T>(json.Replace("\r\n", "&nbsp"), jsonSerializerSettings);
        }
        /// <summary>
        /// Sends the page of an AJAX form to the address (a script the form's request runs).
        /// </summary>
        protected ActionResult JsRedirectToAction(string url)
        {
            return JavaScript("window.location.href = " + JsonConvert.SerializeObject(url) + ";");
        }
        protected ActionResult JsRedirectToAction(string url, bool modelDialog, string gridPrefixName = "")
        {
            return null;
        }
        protected ActionResult JsStatusMessage(bool status, string statusMessage, string reportView, object reportData, bool? closeDialog = null)
        {
            return null;
        }
        /// <summary>
        /// The outcome of an AJAX form for the page's script: whether it succeeded, the message to
        /// show and what the page does next.
        /// </summary>
        protected ActionResult JsStatusMessage(bool status, string statusMessage, bool? closeDialog = null, bool? refresh = false, bool? hideMsg = false, bool? refreshHeadMenue = false, string jsFunc = "")
        {
            return Json(new { Status = status, StatusMessage = statusMessage, CloseDialog = closeDialog, Refresh = refresh, HideMsg = hideMsg, RefreshHeadMenue = refreshHeadMenue, JsFunc = jsFunc }, JsonRequestBehavior.AllowGet);
        }
        protected ActionResult JsStatusMessage(bool status, string statusMessage, int? recordId, bool? closeDialog = null, string additionalParam = "")
        {
            return null;
        }
        /// <summary>
        /// The base Controller.OnException is not called here, so whatever the base class would do
        /// with the exception is skipped.
        /// </summary>
        protected override void OnException(ExceptionContext filterContext)
        {
        }
        /// <summary>
        /// Answers an AJAX call with whether it succeeded and the message to show.
        /// </summary>
        protected JsonResult JsonResult(bool success, string message = null)
        {
            return Json(new { success, message }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Answers a form refused by its model's rules: nothing saved, the page's container (updateTargetId) shown
        /// again with the errors.
        /// </summary>
        protected JsonResult RefreshPage(string updateTargetId)
        {
            var errors = ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage);
            return Json(new { success = false, status = false, isValid = false, updateTargetId, message = string.Join(" ", errors) }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// A list's search starts on its first page, ten rows a page, when the request names none.
        /// </summary>
        protected void SetSortAndPagging<T>(T search) where T : PaginationModel
        {
            search.CurrentPage = search.CurrentPage > 0 ? search.CurrentPage : 1;
            search.PageSize = search.PageSize > 0 ? search.PageSize : 10;
        }

        /// <summary>
        /// The list's sorting and paging, for the grid the view renders.
        /// </summary>
        protected void AddSortingAndPagingInfo(PaginationModel search)
        {
            ViewBag.SortBy = search.SortBy;
            ViewBag.SortOrder = search.SortOrder;
            ViewBag.CurrentPage = search.CurrentPage;
            ViewBag.PageSize = search.PageSize;
        }

        /// <summary>
        /// An alert for the next page the user sees: its caption, kind (the alert's style) and text.
        /// </summary>
        protected void SetAlertMessage(string title, BRARENEX.Web.Common.Enums.MessageType type, string message)
        {
            TempData["AlertMessage"] = title + ": " + message;
            TempData["AlertType"] = type.ToString().ToLowerInvariant();
        }

        /// <summary>
        /// JsonResult with the success message, or a failure message when it did not succeed.
        /// </summary>
        protected JsonResult GetJsonResponseMessage(bool success, string successMessage)
        {
            return JsonResult(success, success ? successMessage : "The request could not be completed.");
        }

        /// <summary>
        /// The panel's own address (appSettings "BaseURL").
        /// </summary>
        protected string GetPanelBrowserUrl()
        {
            return System.Configuration.ConfigurationManager.AppSettings["BaseURL"];
        }

        /// <summary>
        /// Writes an exception an action caught to the panel's log.
        /// </summary>
        protected void LogException(Exception exception)
        {
            LogHelper.LogError(exception);
        }

        /// <summary>
        /// The message of an exception an action caught, as a page shows it in its status line.
        /// </summary>
        protected string FormatExceptionForView(Exception exception)
        {
            return HttpUtility.HtmlEncode(exception.Message);
        }

        /// <summary>
        /// Whether the address (a registrar's) is of the host the panel is reached at in this session.
        /// </summary>
        protected bool IsSessionDomain(string url)
        {
            System.Uri uri;
            return !string.IsNullOrEmpty(url) && Request?.Url != null
                   && System.Uri.TryCreate(url.Contains("://") ? url : "http://" + url, System.UriKind.Absolute, out uri)
                   && string.Equals(uri.Host, Request.Url.Host, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
