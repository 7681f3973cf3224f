using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Helpers;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// What the forms answered as JSON read (the page's title, the model state's messages), the documents uploaded to
    /// the panel, and the service clients the Skype users' telephony pages ask.
    /// </summary>
    public partial class BaseController
    {
        #region Page

        /// <summary>
        /// The page's title (ViewBag.Title, the layout's heading) and whether it offers a way back to the page before.
        /// </summary>
        protected void ConfigurePageTitle(string title, bool isBack = false)
        {
            ViewBag.Title = title;
            ViewBag.PageHead = title;
            ViewBag.IsBack = isBack;
        }

        #endregion

        #region Model state

        /// <summary>
        /// The messages of the model state a form's answer shows: of its fields for invalid data, of the form itself
        /// (the back end's reasons, added without a field) for a server error, or all of them when there are none of
        /// that kind.
        /// </summary>
        protected IList<string> GetModelErrorMessages(ModelStateDictionary modelState, ValidationErrorType errorType)
        {
            var entries = modelState.Where(e => e.Value.Errors.Count > 0).ToList();
            var ofKind = entries.Where(e => errorType == ValidationErrorType.ServerError ? e.Key == string.Empty : e.Key != string.Empty).ToList();
            return (ofKind.Count > 0 ? ofKind : entries)
                .SelectMany(e => e.Value.Errors.Select(error => string.IsNullOrEmpty(error.ErrorMessage) ? error.Exception?.Message : error.ErrorMessage))
                .Where(message => !string.IsNullOrEmpty(message))
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Adds the messages the back end named for a refused change to the model state, as the form's own.
        /// </summary>
        protected void ProcessCustomErrorMessages(IEnumerable<string> modelErrors)
        {
            foreach (var message in modelErrors.Where(m => !string.IsNullOrEmpty(m)))
            {
                ModelState.AddModelError(string.Empty, message);
            }
        }

        #endregion

        #region Documents

        /// <summary>
        /// The folder (ending with its separator) the panel keeps the documents of this kind in; made when missing.
        /// </summary>
        protected string CreateAndGetDocumentFolder(Document document)
        {
            return FileManager.GetDocumentFolder(document);
        }

        /// <summary>
        /// A JSON refusal when an uploaded file is empty or not a CSV file; null when all are.
        /// </summary>
        protected JsonResult VerifyDocumentFile()
        {
            for (var i = 0; i < Request.Files.Count; i++)
            {
                var file = Request.Files[i];
                if (file == null || file.ContentLength <= 0 || !string.Equals(Path.GetExtension(file.FileName), ".csv", System.StringComparison.OrdinalIgnoreCase))
                {
                    ModelState.AddModelError(string.Empty, "Please choose a CSV file that is not empty.");
                    return Json(new
                    {
                        success = false,
                        ErrorType = ValidationErrorType.InvalidData,
                        ErrorMessages = GetModelErrorMessages(ModelState, ValidationErrorType.InvalidData)
                    }, JsonRequestBehavior.AllowGet);
                }
            }
            return null;
        }

        #endregion

        #region Skype telephony clients

        /// <summary>
        /// The users' client (a user's line URIs).
        /// </summary>
        protected SkypeUsersServiceClient UsersClient
        {
            get { return new SkypeUsersServiceClient(); }
        }

        /// <summary>
        /// The voice client (the phone numbers, the Skype servers' line URIs, a reseller offers).
        /// </summary>
        protected SkypeServerServiceClient VoiceClient
        {
            get { return new SkypeServerServiceClient(); }
        }

        #endregion
    }
}
