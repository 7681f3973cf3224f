using System;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.Helpers;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.User;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The kind of pages a controller serves, the search fields of its lists, and the JSON answers
    /// its pages' scripts read (a modal opened, a message, a page to go to).
    /// </summary>
    public partial class BaseController
    {
        public BaseController()
        {
        }

        /// <summary>
        /// A controller of the given kind of pages (a list with its detail pages, or a detail page).
        /// </summary>
        public BaseController(BRARENEX.Web.Common.Enums.ClientType clientType)
        {
            ClientType = clientType;
        }

        protected BRARENEX.Web.Common.Enums.ClientType ClientType { get; }

        /// <summary>
        /// The fields a list page's search model searches on: one for each of its own properties
        /// that has a value (not empty, not its type's default), null for the others.
        /// </summary>
        protected System.Collections.Generic.IEnumerable<BRARENEX.Web.Common.ViewModels.FieldSearchModel> GetFieldSearchModels(object searchModel)
        {
            return searchModel.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly)
                .Select(property => new BRARENEX.Web.Common.ViewModels.FieldSearchModel { Field = property.Name, Value = property.GetValue(searchModel) })
                .Select(field => field.Value == null || field.Value as string == string.Empty ||
                                 (field.Value.GetType().IsValueType && field.Value.Equals(Activator.CreateInstance(field.Value.GetType())))
                    ? null
                    : field);
        }

        /// <summary>
        /// The signed-in user, as the user acting in a change (its id).
        /// </summary>
        protected UserModel AuthenticatedUser
        {
            get { return new UserModel { Id = UserContext.UserId, UserId = UserContext.UserId, UserName = UserContext.UserName }; }
        }

        /// <summary>
        /// A script that opens the partial view (rendered with the model) as the page's modal.
        /// </summary>
        protected string PartialJavaScriptContentVerifier(string viewPath, object model)
        {
            var html = RenderViewToString("~/Views/" + viewPath.TrimStart('~', '/').Replace("Views/", string.Empty), model);
            return "$('#ModelDialogBody').html(" + Newtonsoft.Json.JsonConvert.SerializeObject(html) + "); $('#ModelDialog').modal('show');";
        }

        protected JsonResult ErrorJson(string message)
        {
            return ErrorJson(new ErrorJsonViewModel(false, message));
        }

        protected JsonResult ErrorJson(ErrorJsonViewModel error)
        {
            return Json(error, JsonRequestBehavior.AllowGet);
        }

        protected JsonResult SuccessJson(string message)
        {
            return Json(new ErrorJsonViewModel(true, message), JsonRequestBehavior.AllowGet);
        }

        protected JsonResult FailJson(string message)
        {
            return Json(new ErrorJsonViewModel(false, message), JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// The page to go to after an action and the message it shows there (title, text, the
        /// element that shows it, and whether it closes by itself).
        /// </summary>
        protected JsonResult RedirectToActionJson(string actionName, string controllerName, object routeValues, string title, string message, string target, bool autoClose = true)
        {
            return Json(new
            {
                Status = title == GeneralMessages.Succeed,
                RedirectUrl = Url.Action(actionName, controllerName, routeValues),
                Title = title,
                StatusMessage = message,
                Target = target,
                AutoClose = autoClose
            }, JsonRequestBehavior.AllowGet);
        }
    }
}
